/*
 * Looks up the user behind an API key through a mediator query and maps the result to a
 * LoginResult. It returns null when no user is found or a requested code is not among the user's
 * codes. A non-blank code or language argument overrides the user's stored value.
 */
using JalraRo.Core.BL.Security;
using CYNOVIK.MasterData.BL.Common.Helpers;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Login;

public class ExtendedRadixApiKeyLoginCommand : IExtendedApiKeyLoginService
{
    #region FIELD & CONSTRUCTOR

    private readonly IMediator mediator;

    public ExtendedRadixApiKeyLoginCommand(IMediator mediator)
    {
        this.mediator = mediator;
    }

    #endregion

    public async Task<LoginResult> LoginAsync(string apiKey, string code, string language, string licenceId)
    {
        LoginQuery request = new()
        {
            apiKey = apiKey
        };
        LoginDto loginUser = await mediator.Send(request, CancellationToken.None);
        if (loginUser != null)
        {
            // A non-blank code must appear in the user's codes. A null codes list makes the check
            // fail, so the login is rejected.
            if (!string.IsNullOrWhiteSpace(code) && loginUser.codes?.Contains(code) != true)
                return null;

            // With code "X", both Code and Codes become just "X". With a blank code, the user's
            // own code and full code list are kept.
            LoginResult ret = new LoginResult
            {
                Id = loginUser.id,
                //Keep desired code, otherwise found one, otherwise nothing (eg. login without license in a module which doesn't have any WIP lici)
                Code = !string.IsNullOrWhiteSpace(code) ? code : loginUser.code,
                Codes = string.IsNullOrWhiteSpace(code) ? loginUser.codes : (new List<string>(1) { code }),
                Username = $"{loginUser.firstname} {loginUser.lastname}".Trim() ?? string.Empty,
                Language = UserLanguageHelper.ConvertLanguage(!string.IsNullOrWhiteSpace(language) ? language : loginUser.languageid),
                AccessLevel = JalraRo.Core.BL.Enums.USER_TYPEkod.NORMAL,
                UserGroup = loginUser.groupid,
                LiceseId = licenceId,
            };

            return ret;
        }

        // Reached when the query finds no user for the key.
        return null;
    }
}
