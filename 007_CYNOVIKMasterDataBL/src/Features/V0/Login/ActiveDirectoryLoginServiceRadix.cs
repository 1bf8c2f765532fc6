/*
 * Turns the e-mail in the directory token into an ERP login. LoginQuery is sent through the
 * mediator with the password check off and the employee check on, and its result is mapped to a
 * LoginResult. A null query result gives a null login, so the caller cannot tell an unknown e-mail
 * from a failed employee check.
 */
using System.Threading.Tasks;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Security;

namespace CYNOVIK.MasterData.BL.Features.V0.Login
{
    /// <summary>
    /// Login of a directory (Active Directory) user: the ERP user whose e-mail the directory token
    /// names, found and checked by the apps login's LoginQuery without its password check.
    /// </summary>
    public class ActiveDirectoryLoginServiceRadix : IActiveDirectoryLoginService
    {
        private readonly IMediator mediator;
        private readonly IActiveDirectoryCurrentUserResolverService tokenResolver;

        public ActiveDirectoryLoginServiceRadix(IMediator mediator, IActiveDirectoryCurrentUserResolverService tokenResolver)
        {
            this.mediator = mediator;
            this.tokenResolver = tokenResolver;
        }

        public async Task<LoginResult?> LoginAsync(string? code, string? language, string? licenseId)
        {
            // The code parameter is passed on as the company id, and the username is the token's
            // e-mail rather than a login name.
            LoginDto? query = await mediator.Send(new LoginQuery() { username = tokenResolver.GetEmail(), checkPassword = false, checkEmployee = true, firmaId = code, language = language });

            if (query == null)
            {
                return null;
            }
            // First and last name are joined and trimmed, so a missing part leaves no stray space.
            // A language the caller gives wins over the user's stored language id, and AccessLevel
            // is always 0 here.
            var login = new LoginResult()
            {
                Id = query.id,
                Code = query.code,
                Codes = query.codes,
                Username = ((query.firstname + " " + query.lastname)?.Trim() ?? string.Empty),
                Language = UserLanguageHelper.ConvertLanguage(string.IsNullOrEmpty(language) ? query.languageid : language),
                AccessLevel = 0,
                UserGroup = query.groupid,
            };
            if (!string.IsNullOrWhiteSpace(licenseId))
            {
                login.LiceseId = licenseId;
            }
            return login;
        }
    }
}
