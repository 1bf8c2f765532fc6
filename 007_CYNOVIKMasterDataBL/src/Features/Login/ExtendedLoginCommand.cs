/*
 * Authenticates a user by sending a LoginQuery through MediatR and turning the returned LoginDto
 * into a LoginResult. ExtendedLoginCommand also passes a company code with checkEmployee set, lets
 * a language argument override the stored language, and rejects a company code the user may not
 * use. LoginCommand only does the plain lookup and mapping. Both return null when the query yields
 * no user.
 */
using MediatR;

using JalraRo.Core.BL.Security;
using JalraRo.Core.Base.Common;
using System.ComponentModel.DataAnnotations;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Features.Login;
public class ExtendedLoginCommand : IExtendedLoginService
{
    private IMediator _Mediator { get; set; }

    /// <summary>
    /// Accepts only all-lowercase or all-uppercase two-letter codes; anything else, such as "De",
    /// an unknown code or null, falls back to EN.
    /// </summary>
    private UserLanguage ConvertLanguage(string shortLangString)
    {
        switch (shortLangString)
        {
            case "de": return UserLanguage.DE;
            case "DE": return UserLanguage.DE;
            case "it": return UserLanguage.IT;
            case "IT": return UserLanguage.IT;
            case "en": return UserLanguage.EN;
            case "EN": return UserLanguage.EN;
            default: return UserLanguage.EN;
        }
    }

    public ExtendedLoginCommand(IMediator mediator)
    {
        _Mediator = mediator;
    }

    public async Task<LoginResult> LoginAsync(string username, string password, string code, string language)
    {
        // The company code travels as firmaId and checkEmployee is set to true, unlike the plain
        // LoginCommand query.
        LoginQuery query = new LoginQuery() { username = username, password = password, checkEmployee = true, firmaId = code };
        LoginDto dto = await _Mediator.Send(query);
        if (dto != null)
        {
            // Joining the names and then trimming means a missing first or last name leaves no
            // stray space; with both missing the result is an empty string.
            LoginResult result = new LoginResult()
            {
                Id = dto.id,
                Code = dto.code,
                Username = (dto.firstname + " " + dto.lastname).Trim(),
                Language = ConvertLanguage(dto.languageid),
                AccessLevel = 0,
                UserGroup = dto.groupid
            };

            // The error texts below are chosen from result.Language, so this override also decides
            // the language of an access error.
            if (language != null && language != "")
                result.Language = ConvertLanguage(language);

            if (code != null && code != "")
            {
                // When the user has a list of allowed codes, the requested code must be in it. For
                // example, codes ["A","B"] with code "C" throws, while code "B" passes.
                if (dto.codes != null && dto.codes.Count > 0 && dto.codes.Contains(code) == false)
                    throw new InvalidOperationException(result.Language == UserLanguage.IT ? "Nessun accesso alla dita " + code : result.Language == UserLanguage.DE ? "Kein Zugang zur Firma " + code : "No access to the company " + code);

                // Without a list, either null or empty, only the user's own dto.code is accepted.
                if ((dto.codes == null || dto.codes.Count == 0) && dto.code != code)
                    throw new InvalidOperationException(result.Language == UserLanguage.IT ? "Nessun accesso alla dita " + code : result.Language == UserLanguage.DE ? "Kein Zugang zur Firma " + code : "No access to the company " + code);

                // After the checks pass, the requested code replaces the user's own code in the
                // result.
                result.Code = code;
            }

            return result;
        }

        // A null return means no matching user, so callers must check for it before use.
        return null;
    }
}

public class LoginCommand : ILoginService
{
    private IMediator _Mediator { get; set; }

    private static UserLanguage ConvertLanguage(string shortLangString)
    {
        switch (shortLangString)
        {
            case "de": return UserLanguage.DE;
            case "DE": return UserLanguage.DE;
            case "it": return UserLanguage.IT;
            case "IT": return UserLanguage.IT;
            case "en": return UserLanguage.EN;
            case "EN": return UserLanguage.EN;
            default: return UserLanguage.EN;
        }
    }

    public LoginCommand(IMediator mediator)
    {
        _Mediator = mediator;
    }

    /// <summary>
    /// Sends only username and password, leaving checkEmployee and firmaId null, and maps the
    /// result without a language override or company checks.
    /// </summary>
    public async Task<LoginResult> LoginAsync(string username, string password)
    {
        LoginQuery query = new LoginQuery { username = username, password = password };

        LoginDto dto = await _Mediator.Send(query);
        if (dto != null)
        {
            LoginResult result = new LoginResult()
            {
                Id = dto.id,
                Code = dto.code,
                Username = (dto.firstname + " " + dto.lastname).Trim(),
                Language = ConvertLanguage(dto.languageid),
                AccessLevel = 0,
                UserGroup = dto.groupid
            };

            return result;
        }

        return null;
    }
}

/// <summary>
/// ExtendedLoginCommand treats a null codes list and an empty one the same way.
/// </summary>
public class LoginDto
{
    public string id { get; set; }
    public string languageid { get; set; }
    public string code { get; set; }
    public string email { get; set; }
    public string firstname { get; set; }
    public string lastname { get; set; }
    public string groupid { get; set; }
    public List<string> codes { get; set; }


}

public class LoginQuery : IRequest<LoginDto>
{
    public string username { get; set; }
    public string password { get; set; }
    public bool? checkEmployee { get; set; }
    public string firmaId { get; set; }
}
