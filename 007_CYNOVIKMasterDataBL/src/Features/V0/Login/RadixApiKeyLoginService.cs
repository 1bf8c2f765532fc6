/*
 * Adapts the MediatR login query to the extended API-key login interface. It sends a LoginQuery
 * carrying only the key and language, checks the requested company code against the company the
 * handler picked, and maps the LoginDto onto a LoginResult.
 */
using JalraRo.Core.BL.Security;
using CYNOVIK.MasterData.BL.Common.Helpers;
using MediatR;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Login
{
    public class RadixApiKeyLoginService : IExtendedApiKeyLoginService
    {
        private readonly IMediator _mediator;

        public RadixApiKeyLoginService(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// No firmaId is sent, so the handler picks the first active permitted company. A non-blank
        /// code is accepted only if it equals that company, even when it appears in
        /// loginResult.codes.
        /// </summary>
        public async Task<LoginResult?> LoginAsync(string apiKey, string code, string language, string licenseId)
        {
            var query = new LoginQuery() { apiKey = apiKey, language = language };
            LoginDto loginResult = await _mediator.Send(query);
            if (loginResult != null)
            {
                // The language id returned by the handler, not the incoming language string, sets
                // the language of the error below and of the result.
                var userLanguage = UserLanguageHelper.ConvertLanguage(loginResult.languageid);
                if (!string.IsNullOrWhiteSpace(code) && loginResult.code != code)
                {
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Firma nicht verfügbar",
                                                                                                          "Company non disponibile",
                                                                                                          "Company not available"));
                }
                LoginResult loginResult1 = new LoginResult()
                {
                    Id = loginResult.id,
                    Code = loginResult.code,
                    Codes = loginResult.codes,
                    Username = (loginResult.firstname + " " + loginResult.lastname)?.Trim() ?? string.Empty,
                    Language = userLanguage,
                    AccessLevel = default,
                    UserGroup = loginResult.groupid,
                    LiceseId = null
                };
                return loginResult1;
            }
            // Reached only when the mediator returns null; a failed login arrives as an exception
            // from the handler instead.
            return null;
        }
    }
}
