/*
 * Logs a caller in by API key and checks that the caller holds a usable app license before
 * returning a LoginResult. LoginAsync first sends a LoginQuery through the mediator; if no user
 * comes back it returns null. Otherwise it checks the optional company code, looks up a license id
 * when none was given, and registers the calling host with the license service through the IIosApi
 * helpers. The license id must be known before registration, because the registration call needs
 * it. Each failed check throws InvalidOperationException with a German, Italian or English message
 * chosen from the user's stored language.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace CYNOVIK.Core.BL.Radix.Features.Login
{
    /// <summary>
    /// Zentraler Loginservice für alle Projekte
    /// </summary>
    public class CoreLoginService : JalraRo.Core.BL.Security.IExtendedApiKeyLoginService
    {
        /// <summary>
        /// Dispatches the LoginQuery that resolves the API key to user data.
        /// </summary>
        private IMediator _mediator;
        /// <summary>
        /// Client passed to the IosApiHelper calls for the license lookup and the device
        /// registration.
        /// </summary>
        private CYNOVIK.MasterData.BL.Common.Helpers.IosApi.IIosApi _iosApi;

        public CoreLoginService(IMediator mediator, CYNOVIK.MasterData.BL.Common.Helpers.IosApi.IIosApi iosApi)
        {
            _mediator = mediator;
            _iosApi = iosApi;
        }

        /// <summary>
        /// code, language and licenseId are optional. A null or whitespace licenseId triggers a
        /// lookup, and a null return means the API key matched no user.
        /// </summary>
        public async Task<JalraRo.Core.BL.Security.LoginResult?> LoginAsync(string apiKey, string? code, string? language, string? licenseId)
        {
            var query = new CYNOVIK.MasterData.BL.Features.V0.Login.LoginQuery()
            {
                apiKey = apiKey,
                language = language
            };

            CYNOVIK.MasterData.BL.Features.V0.Login.LoginDto loginUserData = await _mediator.Send(query);

            if (loginUserData != null)
            {
                // Error texts below follow the language stored on the user record, not the
                // language argument sent with the query.
                JalraRo.Core.Base.Common.UserLanguage userLanguage = CYNOVIK.MasterData.BL.Common.Helpers.UserLanguageHelper.ConvertLanguage(loginUserData.languageid);

                // The company code is compared only when the caller supplies one. A blank code
                // skips the check, while a non-blank code must equal the user's code exactly.
                if (!string.IsNullOrWhiteSpace(code) && loginUserData.code != code)
                {
                    throw new InvalidOperationException(CYNOVIK.MasterData.BL.Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, "Firma nicht verfügbar", "Company non disponibile", "Company not available"));
                }

                // A license is looked up only when the caller passed none.
                if (string.IsNullOrWhiteSpace(licenseId))
                {

                    var licenseResult = await CYNOVIK.MasterData.BL.Common.Helpers.IosApi.IosApiHelper.GetApplicense(_iosApi, "APP_LICENCE_ID_PLACEHOLDER", loginUserData.code, loginUserData.id, loginUserData.languageid,"RXAPI","CORE", CancellationToken.None);

                    if (licenseResult != null && licenseResult.Count > 0)
                    {
                        // The first license whose Companies list contains the user's company code
                        // wins. If none matches, licenseId becomes null and the check below
                        // throws.
                        licenseId = licenseResult.FirstOrDefault(q => q.Companies.Contains(loginUserData.code))?.LicenseId;
                    }
                }

                // This covers both a blank licenseId argument with no matching license and an
                // empty or null lookup result.
                if (string.IsNullOrWhiteSpace(licenseId))
                {
                    throw new InvalidOperationException(CYNOVIK.MasterData.BL.Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, "Lizenz nicht vorhanden", "Licenza non disponibile", "License not available"));
                }

                var appversion = "";
                var assemblyVersion = global::System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version;

                appversion = assemblyVersion.Major.ToString() + "." + assemblyVersion.Minor.ToString() + "." + assemblyVersion.Build.ToString();

                // The host name and the version string identify this device in the registration
                // below.
                var hostname = global::System.Net.Dns.GetHostName();

                // Registers this host as an "API" device under the resolved license for the user's
                // company, id, language and user code.
                var registeredappResult = await CYNOVIK.MasterData.BL.Common.Helpers.IosApi.IosApiHelper.PostAppRegisteredDevice(_iosApi,
                                                                                                                "APP_LICENCE_ID_PLACEHOLDER",
                                                                                                                loginUserData.code,
                                                                                                                loginUserData.id,
                                                                                                                loginUserData.languageid,
                                                                                                                licenseId,
                                                                                                                loginUserData.usercode,
                                                                                                                "API",
                                                                                                                hostname,
                                                                                                                appversion,
                                                                                                                CancellationToken.None);

                // No registration result means the license state is unknown, so login is refused.
                if (registeredappResult == null)
                {
                    throw new InvalidOperationException(CYNOVIK.MasterData.BL.Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, "Lizenzkontrolle nicht möglich", "Il controllo della licenza non è possibile", "License control not possible"));
                }

                // Only an Inactive state blocks login; every other DeviceState falls through to a
                // successful result.
                if (registeredappResult.State == CYNOVIK.MasterData.BL.Common.Helpers.IosApi.DeviceState.Inactive)
                {
                    throw new InvalidOperationException(CYNOVIK.MasterData.BL.Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, "Lizenz inaktiv", "Licenza inattiva", "License inactive"));
                }

                // Username joins first and last name and trims the result; for example, an empty
                // first name and a last name "X" give "X" rather than " X".
                return new JalraRo.Core.BL.Security.LoginResult()
                {
                    Id = loginUserData.id,
                    Code = loginUserData.code,
                    Codes = loginUserData.codes,
                    Username = (loginUserData.firstname + " " + loginUserData.lastname)?.Trim() ?? string.Empty,
                    Language = userLanguage,
                    AccessLevel = 0,
                    UserGroup = loginUserData.groupid,
                    LiceseId = null //nicht verwenden
                };
            }

            // Reached only when the LoginQuery returned no user for the API key.
            return null;
        }
    }
}
