/*
 * Builds a login result from the directory user resolved for the current request, taking the code,
 * language and license id from the caller.
 */
using JalraRo.BL;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Security;


namespace JalraRo.Api.Security.Services;

public class ActiveDirectoryLoginService : IActiveDirectoryLoginService
{
    private readonly IActiveDirectoryCurrentUserResolverService _tokenResolver;

    public ActiveDirectoryLoginService(IActiveDirectoryCurrentUserResolverService tokenResolver)
    {
        _tokenResolver = tokenResolver;
    }

    public async Task<LoginResult?> LoginAsync(string? code, string? language,string? licenseId)
    {
        // The email address serves as the result's Id.
        var id = _tokenResolver.GetEmail();
        _tokenResolver.GetADUser();
        var userName = _tokenResolver.GetUserName();

        // A null language falls back to English, and the user group is always the fixed value
        // Unknown.
        return new LoginResult
        {
            Id = id,
            Username = userName,
            Language = language != null ? LanguageUtils.ConvertLanguage(language) : Core.Base.Common.UserLanguage.English,
            Code = code,
            UserGroup = "Unknown",
            LiceseId = licenseId
        };
    }
}
