/*
 * Builds a LoginResult from the email and user name that the injected resolver reports for the
 * current user. The code argument is only copied into the result.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Security;
using JalraRo.Core.Base.Common;
using System;
using System.Threading.Tasks;

namespace JalraRo.Api.Security.LoginServices
{
	public class ActiveDirectoryLoginService : Core.BL.Security.IActiveDirectoryLoginService
	{
		IActiveDirectoryCurrentUserResolverService _tokenResolver;
		Action _customFunction;
		public ActiveDirectoryLoginService(IActiveDirectoryCurrentUserResolverService tokenResolver)
		{
			_tokenResolver = tokenResolver;
		}

		public async Task<LoginResult> LoginAsync(string code, string? language)
		{
			var id = _tokenResolver.GetEmail();
			var claim = _tokenResolver.GetADUser();

			var myUserName = _tokenResolver.GetUserName();
			// A null language falls back to EN, and any other value goes through
			// LanguageUtils.ConvertLanguage. UserGroup is fixed at "Unknown".
			var ret = new LoginResult() { Id = id, Username = myUserName, Language = (language == null ? UserLanguage.EN : BL.LanguageUtils.ConvertLanguage(language)), Code = code, UserGroup = "Unknown" };
			return ret;
		}
	}
}
