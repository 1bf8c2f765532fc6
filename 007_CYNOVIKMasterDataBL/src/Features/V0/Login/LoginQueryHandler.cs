/*
 * Authenticates a user against the Benutzer table, either by API key or by user code, alias or
 * e-mail with an optional password check, and returns a LoginDto describing the user and the
 * companies they may work in. Handle runs a fixed sequence: find exactly one user, apply the
 * failed-attempt, password, inactive, block-date and validity-period rules, resolve the permitted
 * company list, pick the current company, optionally require an employee record, then choose the
 * language id. Every rejection throws InvalidOperationException with a message in the requested
 * language. Values reach the raw SQL through numbered placeholders, which EF Core binds as
 * parameters.
 */
using Ardalis.GuardClauses;
using JalraRo.Api.Security.Configuration;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace CYNOVIK.MasterData.BL.Features.V0.Login
{
    public class LoginQueryHandler : IRequestHandler<LoginQuery, LoginDto>
    {
        private readonly UserContext context;
        /// <summary>
        /// Security settings snapshot; a non-blank CompanyId here replaces the per-user company
        /// lookup further down.
        /// </summary>
        private IOptionsSnapshot<SecurityConfig> _config;
        public LoginQueryHandler(UserContext context, IOptionsSnapshot<SecurityConfig> config)
        {
            this.context = context;
            _config = config;
        }

        public async Task<LoginDto> Handle(LoginQuery request, CancellationToken cancellationToken)
        {
            // Resolved once from the request, so every error message below uses the requested
            // language rather than the user's stored language id.
            var language = RadixHelper.ConvertLanguage(request.language);

            List<RadixUser> usersFound = new List<RadixUser>();
            // A non-blank apiKey selects the API-key path; username and password are then ignored,
            // and the failed-attempt and password checks below are skipped.
            if (!string.IsNullOrWhiteSpace(request.apiKey))
                try
                {
                    // Column aliases must match RadixUser's property names so SqlQueryRaw can map
                    // each row; {0} is bound as a parameter, not spliced into the SQL text.
                    var query1 = "Select Benid as ID, Bengrpid as BenGrpID, Benkode as Kode, Benbezeichnung as Bezeichnung, ";
                    query1 += " Sprid as SprID, Bendatumvon as DatumVon, Bendatumbis as DatumBis, Bengesperrt as Gesperrt, ";
                    query1 += " Beninaktiv as Inaktiv, Benemail as EMail, Benpasswort as Passwort, Benpasswortfehleranzahl as PasswortFehlerAnzahl ";
                    query1 += " from Benutzer";
                    query1 += " where Benapikey = {0}";
                    usersFound = await context.Database.SqlQueryRaw<RadixUser>(query1, request.apiKey).ToListAsync(cancellationToken);
                }
                catch (Exception ex)
                {
                    // Any failure on the API-key lookup becomes this one localized error, and the
                    // original exception is not attached to it.
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Benutzerauthentifizierung mit APIKEY nicht möglich",
                                                                                                      "Autenticazione utente con APIKEY non possibile",
                                                                                                      "User authentication with APIKEY not possible"));
                }
            else
            {
                // Trimmed and upper-cased to match the trimmed, upper-cased columns in the query,
                // e.g. " abc " becomes "ABC".
                string userCode = request.username.Trim().ToUpper();
                try
                {
                    var query1 = "Select Benid as ID, Bengrpid as BenGrpID, Benkode as Kode, Benbezeichnung as Bezeichnung, ";
                    query1 += " Sprid as SprID, Bendatumvon as DatumVon, Bendatumbis as DatumBis, Bengesperrt as Gesperrt, ";
                    query1 += " Beninaktiv as Inaktiv, Benemail as EMail, Benpasswort as Passwort, Benpasswortfehleranzahl as PasswortFehlerAnzahl ";
                    query1 += " from Benutzer";
                    // Users that have an API key are excluded, so they cannot log in by name here;
                    // the same value is bound three times to compare against code, alias and
                    // e-mail.
                    query1 += " where (Benapikey is null) and (Trim(UPPER(BenKode)) = {0} or Trim(UPPER(BenKodeAlias)) = {1} or Trim(UPPER(Benemail)) = {2})";
                    usersFound = await context.Database.SqlQueryRaw<RadixUser>(query1, userCode, userCode, userCode).ToListAsync(cancellationToken);
                }
                catch (Exception ex)
                {
                    // If the filtered query throws, the lookup is retried without the Benapikey
                    // condition; an exception from this retry propagates unchanged.
                    var query1 = "Select Benid as ID, Bengrpid as BenGrpID, Benkode as Kode, Benbezeichnung as Bezeichnung, ";
                    query1 += " Sprid as SprID, Bendatumvon as DatumVon, Bendatumbis as DatumBis, Bengesperrt as Gesperrt, ";
                    query1 += " Beninaktiv as Inaktiv, Benemail as EMail, Benpasswort as Passwort, Benpasswortfehleranzahl as PasswortFehlerAnzahl ";
                    query1 += " from Benutzer";
                    query1 += " where Trim(UPPER(BenKode)) = {0} or Trim(UPPER(BenKodeAlias)) = {1} or Trim(UPPER(Benemail)) = {2}";
                    usersFound = await context.Database.SqlQueryRaw<RadixUser>(query1, userCode, userCode, userCode).ToListAsync(cancellationToken);
                }
            }
            // No match and more than one match are rejected with the same generic message, so an
            // ambiguous code or e-mail logs no one in.
            if (!usersFound.Any() || usersFound.Count == 0 || usersFound.Count > 1)
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Ungültiger Benutzer oder Passwort", "Utente o password non validi", "Invalid user or password"));
            }

            var userFound = usersFound.FirstOrDefault();
            if (userFound == null)
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Ungültiger Benutzer oder Passwort", "Utente o password non validi", "Invalid user or password"));
            }
            // Checked before the password, so a locked user is refused even with the right
            // password. At a count of 3 the attempt still runs; a fourth failure raises it to 4,
            // which blocks every later name login. API-key logins ignore the counter.
            if (string.IsNullOrWhiteSpace(request.apiKey) && userFound.PasswortFehlerAnzahl > 3)
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Benutzer ist gesperrt (mehr als 3 Fehlversuche)", "Utente è bloccato (più di 3 tentativi falliti)", "User is blocked (more than 3 failed attempts)"));
            }

            // The password is verified only when the caller sets checkPassword; otherwise a name
            // login succeeds without one.
            if (string.IsNullOrWhiteSpace(request.apiKey) && request.checkPassword == true)
            {
                if (string.IsNullOrWhiteSpace(request.password))
                {
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Login ohne Passwort nicht möglich", "Login non possibile senza password", "Login without password not possible"));
                }
                string? pwd = null;
                if (!string.IsNullOrWhiteSpace(request.password))
                {
                    // The password arrives Base64-encoded, and invalid Base64 makes
                    // FromBase64String throw FormatException. The decoded UTF-8 text goes through
                    // EncryptPassword, and the result is compared with the stored value.
                    byte[] data = Convert.FromBase64String(request.password);
                    pwd = RadixHelper.EncryptPassword(System.Text.Encoding.UTF8.GetString(data));
                }
                if (userFound.Passwort != pwd)
                {
                    // The counter is incremented in the database before the throw, so the failed
                    // attempt is recorded even though the login is refused.
                    var query2 = "Update Benutzer set Benpasswortfehleranzahl = Benpasswortfehleranzahl+1 where Benid = {0}";
                    await context.Database.ExecuteSqlRawAsync(query2, new object[] { userFound.ID }, cancellationToken);
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Ungültiger Benutzer oder Passwort", "Utente o password non validi", "Invalid user or password"));
                }
                else
                {
                    // On success the login time is set to the database's SYSDATE; the failure
                    // counter is reset only when non-zero, e.g. 2 becomes 0.
                    var query2 = "Update Benutzer set Benloginzeit = SYSDATE";
                    if (userFound.PasswortFehlerAnzahl > 0)
                    {
                        query2 += ", Benpasswortfehleranzahl = 0";
                    }
                    query2 = query2 + " where Benid = {0}";
                    await context.Database.ExecuteSqlRawAsync(query2, new object[] { userFound.ID }, cancellationToken);
                }
            }

            // These status checks run after password verification, so on the name path a wrong
            // password is counted even for an inactive or blocked user.
            if (userFound.Inaktiv == true)
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Benutzer ist inaktiv", "Utente è inattivo", "User is inactiv"));
            }
            // Gesperrt acts as a block date: the user is refused from that day on. A null date
            // compares false and never blocks.
            if (userFound.Gesperrt > DateTime.MinValue && userFound.Gesperrt <= DateTime.Today)
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Benutzer ist gesperrt", "Utente è bloccato", "User is blocked"));
            }
            // The user is refused before DatumVon or after DatumBis. A null bound differs from
            // MinValue but compares false against DateTime.Now, so both null and MinValue leave
            // that side open.
            if ((userFound.DatumVon != DateTime.MinValue && DateTime.Now < userFound.DatumVon) || (userFound.DatumBis != DateTime.MinValue && DateTime.Now > userFound.DatumBis))
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Benutzerzeitraum abgelaufen", "Termine utente scaduto", "User period expired"));
            }

            List<string> userCompanyIds = new List<string>();
            try
            {
                // A configured CompanyId fixes the list to that single id and skips the per-user
                // lookup; errors while reading it are logged and treated as no setting.
                var configCompanyId = _config?.Value?.CompanyId ?? null;
                if (!string.IsNullOrWhiteSpace(configCompanyId))
                {
                    userCompanyIds.Add(configCompanyId);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Error reading 'Security:CompanyId' from config: {ex.Message} - {ex.InnerException}");
            }
            if (!userCompanyIds.Any())
            {
                // Direct user-to-company rows win; group rows are read only when the user has
                // none.
                var query2 = "select Firmaid from Benutzerfirmen where Benid = {0}";
                var companyIds = await context.Database.SqlQueryRaw<string>(query2, userFound.ID).ToListAsync(cancellationToken);
                if (companyIds?.Count == 0)
                {
                    query2 = "select Firmaid from Benutzergruppenfirmen where Bengrpid = {0}";
                    companyIds = await context.Database.SqlQueryRaw<string>(query2, userFound.BenGrpID).ToListAsync(cancellationToken);
                }
                if (companyIds?.Count > 0)
                {
                    userCompanyIds.AddRange(companyIds);
                }
            }

            var query = "Select Firmaid from Firmen where Firmainaktiv = 0";
            if (userCompanyIds.Count > 0)
            {
                // One placeholder per id, e.g. two ids give " and Firmaid in ({0},{1})", with the
                // ids bound in the same order. An empty list adds no filter, so every active
                // company is allowed.
                query += " and Firmaid in (" + string.Join(",", userCompanyIds.Select((companyId, index) => "{" + index + "}")) + ")";
            }
            query += " order by Firmareihenfolge, Firmaid";
            // The order by Firmareihenfolge, then Firmaid, decides the default company below.
            var companyIdsToUse = await context.Database.SqlQueryRaw<string>(query, userCompanyIds.Cast<object>().ToArray()).ToListAsync(cancellationToken);
            // Without a requested firmaId, the first active permitted company becomes the current
            // one. If there is none, the code stays null and no company error is raised.
            string? companyIdToUse = request.firmaId;
            if (string.IsNullOrWhiteSpace(companyIdToUse) && companyIdsToUse.Count > 0)
            {
                companyIdToUse = companyIdsToUse[0];
            }
            // A requested company must be among the active permitted ones, otherwise the login is
            // refused.
            if (!string.IsNullOrWhiteSpace(companyIdToUse) && !companyIdsToUse.Contains(companyIdToUse))
            {
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Firma für diesen Benutzer nicht aktiv", "Azienda non attiva per questo utente", "Company not active for this user"));
            }
            // Runs only when the caller named a company explicitly and set checkEmployee; a
            // company chosen by default is not checked.
            if (!string.IsNullOrWhiteSpace(request.firmaId))
            {
                if (request.checkEmployee.HasValue && request.checkEmployee.Value)
                {
                    var query2 = "Select Mitarbid from Mitarbeiter where firmaid = {0} and Benid = {1}";
                    var employeeIds = await context.Database.SqlQueryRaw<string>(query2, request.firmaId, userFound.ID).ToListAsync(cancellationToken);
                    if (employeeIds.Count == 0)
                    {
                        throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Benutzer ist keinem Mitarbeiter zugeordnet",
                                                                                                          "L'utente non è assegnato a un collaboratore",
                                                                                                          "User is not assigned to an employee"));
                    }
                }
            }

            // The user's stored language id is the default; any non-blank request language
            // replaces it.
            string? sprid = userFound.SprID?.Trim();
            if (!string.IsNullOrWhiteSpace(request.language))
            {
                // Values other than de, it or en leave the enum at its default, and that default
                // is still passed to GetRadixSprId.
                UserLanguage userLanguage = default;
                if (request.language.Trim().ToLower() == "de")
                {
                    userLanguage = UserLanguage.German;
                }
                else if (request.language.Trim().ToLower() == "it")
                {
                    userLanguage = UserLanguage.Italian;
                }
                else if (request.language.Trim().ToLower() == "en")
                {
                    userLanguage = UserLanguage.English;
                }
                sprid = CommonHelper.GetRadixSprId(userLanguage)?.Trim();
            }
            // Bezeichnung is returned as firstname while lastname is always empty; codes carries
            // the full ordered list of active permitted companies.
            return new LoginDto
            {
                id = userFound.ID,
                usercode = userFound.Kode,
                groupid = userFound.BenGrpID,
                code = companyIdToUse,
                codes = companyIdsToUse,
                email = userFound.EMail,
                firstname = userFound.Bezeichnung,
                lastname = "",
                languageid = sprid
            };
        }

        /// <summary>
        /// Row shape for the Benutzer queries. Property names match the SELECT aliases, and the
        /// nullable flag and dates compare false in the checks above when empty.
        /// </summary>
        private class RadixUser
        {
            public string ID { get; set; }
            public string Kode { get; set; }
            public string EMail { get; set; }
            public string Bezeichnung { get; set; }
            public string Passwort { get; set; }
            public int PasswortFehlerAnzahl { get; set; }
            public bool? Inaktiv { get; set; }
            public DateTime? Gesperrt { get; set; }
            public string BenGrpID { get; set; }
            public string SprID { get; set; }
            public DateTime? DatumVon { get; set; }
            public DateTime? DatumBis { get; set; }
        }
    }
}
