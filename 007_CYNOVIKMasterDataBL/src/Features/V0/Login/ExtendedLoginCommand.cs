/*
 * Logs a user in by sending a LoginQuery through MediatR, flagged for employee checking and
 * carrying the company code and language, then maps the returned LoginDto into a LoginResult. A
 * requested language replaces the stored one, and a non-blank licence id is copied in. A requested
 * company code must be one the user may access before it becomes the result's Code; otherwise an
 * InvalidOperationException is thrown.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.Security;

namespace CYNOVIK.MasterData.BL.Features.V0.Login
{
    public class ExtendedLoginCommand : IExtendedLoginService
    {
        public ExtendedLoginCommand(IMediator mediator)
        {
            Mediator = mediator;
        }

        private IMediator Mediator { get; set; }

        public async Task<LoginResult?> LoginAsync(string username, string password, string? code, string? language, string? licenseId)
        {
            LoginDto? query = await this.Mediator.Send(new LoginQuery() { username = username, password = password, checkEmployee = true, firmaId = code, language = language });

            if (query == null)
            {
                // No matching user gives null rather than an exception.
                return null;
            }
            // Concatenation never yields null, so Trim always runs: firstname null and lastname
            // "Rossi" gives " Rossi", trimmed to "Rossi".
            var login = new LoginResult()
            {
                Id = query.id,
                Code = query.code,
                Codes = query.codes,
                Username = ((query.firstname + " " + query.lastname)?.Trim() ?? string.Empty),
                Language = UserLanguageHelper.ConvertLanguage(query.languageid),
                AccessLevel = 0,
                UserGroup = query.groupid,
            };
            // This runs after the object is built, so a requested language overrides the stored
            // languageid. It also sets the language of the access-denied message below.
            if (!string.IsNullOrEmpty(language))
            {
                login.Language = UserLanguageHelper.ConvertLanguage(language);
            }
            if (!string.IsNullOrWhiteSpace(licenseId)) 
            {
                login.LiceseId = licenseId;
            }

            // With a codes list, the requested code must be in it. Without one, it must equal the
            // user's single code, so code "B" against code "A" throws.
            if (!string.IsNullOrEmpty(code))
            {
                if (query.codes != null)
                {
                    if (query.codes?.Contains(code) == false)
                    {
                        throw new InvalidOperationException(CommonHelper.GetLanguageDescription(
                            login.Language,
                            $"Kein Zugang zur Firma {code}",
                            $"Nessun accesso alla dita {code}",
                            $"No access to the company {code}"));
                    }
                }
                if (query.codes == null && query.code != code)
                {
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(
                        login.Language,
                        $"Kein Zugang zur Firma {code}",
                        $"Nessun accesso alla dita {code}",
                        $"No access to the company {code}"));
                }

                login.Code = code;
            }
            return login;
        }
    }
}
