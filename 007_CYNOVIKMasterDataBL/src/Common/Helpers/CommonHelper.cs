/*
 * Static helpers that tidy free text, cut strings to a length, decode base36 numbers, split lists
 * into batches, pick a language prefix, and turn short codes into database IDs. GetValidText
 * builds on GetMultilineString. GetId takes one of the MasterDataContext code lookups as a
 * delegate and runs the query only when the IdCode has no usable Id. The lookups share one
 * pattern: a null key returns a finished task holding null with no database call. Otherwise an EF
 * Core query returns the first matching ID, or null when nothing matches. Most lookups are limited
 * to the given company, but a few ignore companyId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.Base.Common;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static partial class CommonHelper
    {
        #region Private Fields

        // Store the base36 alphabet as a constant for easy reference.
        private const string CharList = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Converts every kind of line break to Environment.NewLine. "\r\n" is replaced first so
        /// that it becomes one "\n" and not two. A lone "\r" is replaced next, and then all "\n"
        /// become the platform newline. For example, "a\r\nb\rc" becomes "a\nb\nc" and then "a",
        /// NewLine, "b", NewLine, "c". Null, empty and whitespace-only input is returned as it is,
        /// so a value such as "\r\n" is not converted.
        /// </summary>
        public static string GetMultilineString(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return value;

            value = value.Replace("\r\n", "\n");
            value = value.Replace("\r", "\n");
            value = value.Replace("\n\r", "\n");
            value = value.Replace("\n", Environment.NewLine);

            return value;
        }

        /// <summary>
        /// Returns the first maxLength characters when the string is longer than that, and
        /// otherwise returns the input unchanged. For example, "ABCDEFG" with maxLength 3 gives
        /// "ABC". Null and whitespace-only strings are returned as they are, whatever their length.
        /// A negative maxLength with a non-blank value makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetStringWithMaxLength(string value, int maxLength)
        {
            if (!string.IsNullOrWhiteSpace(value) && value.Length > maxLength)
                return value.Substring(0, maxLength);

            return value;
        }

        /// <summary>
        /// Unlike GetMultilineString, this turns null and blank input into "" rather than passing
        /// it through, so callers always get a non-null string.
        /// </summary>
        public static string GetValidText(string text)
        {
            text = GetMultilineString(text);

            if (string.IsNullOrWhiteSpace(text)) return "";
            // TrimEnd with the newline's characters removes every trailing '\r' and '\n', not only
            // one newline. On Windows, "abc\r\n\r\n" becomes "abc". Line breaks inside the text
            // are kept.
            if (text.EndsWith(Environment.NewLine)) text = text.TrimEnd(Environment.NewLine.ToCharArray());

            return text;
        }

        /// <summary>
        /// Reads the string as a base36 number whose digits are 0-9 then A-Z, in CharList order.
        /// ToUpper makes lowercase letters decode like uppercase ones.
        /// </summary>
        public static ulong DecodeFromBase36(string value)
        {
            // Reversing puts the least significant digit first, so the loop counter is also the
            // power of 36 for that digit.
            var inOrder = value.ToUpper().Reverse();
            ulong result = 0;
            var position = 0;
            foreach (var inChar in inOrder)
            {
                // Each digit's index in CharList is multiplied by 36 to the power of its position.
                // For example, "1Z" is read as 'Z','1', giving 35*1 + 1*36 = 71.
                result += (ulong)CharList.IndexOf(inChar) * (ulong)Math.Pow(36, position);
                position++;
            }
            return result;
        }

        /// <summary>
        /// Splits a list into consecutive chunks of at most nSize items, in the original order. For
        /// example, 1200 items with the default 500 give chunks of 500, 500 and 200.
        /// </summary>
        public static List<List<T>> SplitStringList<T>(List<T> inList, int nSize = 500)
        {
            List<List<T>> returnList = new List<List<T>>();

            // A null or empty list still yields one empty chunk, so callers that loop over the
            // batches always run at least once.
            if (inList == null || inList.Count == 0)
            {
                returnList.Add(new List<T>());
            }
            else
            {
                // GetRange copies each slice into a new list. Math.Min cuts the last slice to the
                // items that remain, so the range never goes past the end.
                for (int i = 0; i < inList.Count; i += nSize)
                    returnList.Add(inList.GetRange(i, Math.Min(nSize, inList.Count - i)));
            }

            return returnList;
        }

        /// <summary>
        /// Gives a three-character prefix: a language code followed by a space. Null and every
        /// language other than German or Italian fall back to "EN ".
        /// </summary>
        public static string GetRadixSprId(UserLanguage? language)
        {
            return language switch
            {
                UserLanguage.German => "DE ",
                UserLanguage.Italian => "IT ",
                _ => "EN ",
            };
        }

        /// <summary>
        /// True when the object exists and either Id or Code is non-null. Empty strings count as
        /// set here, whereas GetId treats a blank Id as missing.
        /// </summary>
        public static bool IsIdCodeNotNull(IdCode value)
        {
            return value != null && (value.Id != null || value.Code != null);
        }

        /// <summary>
        /// Resolves an IdCode in three steps: a null IdCode gives null, a non-blank Id is returned
        /// without a query, and otherwise the delegate is called with the Code. The Code may itself
        /// be null, in which case the shown lookups return null.
        /// </summary>
        public static async Task<string> GetId(IdCode value, MasterDataContext context, string companyId, Func<MasterDataContext, string, string, CancellationToken, Task<string>> getIdFromCodeDelegate, CancellationToken cancellationToken)
            => value is null ? null :
                    !string.IsNullOrWhiteSpace(value.Id) ? value.Id : await getIdFromCodeDelegate(context, companyId, value.Code, cancellationToken);

        /// <summary>
        /// Banks are matched by Kode alone, and companyId is not used. Like the other lookups,
        /// there is no ordering, so if several rows share a code, which ID comes back depends on
        /// the database.
        /// </summary>
        public static Task<string> GetBankId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Banken.Where(e => e.Kode == kode).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Matched by both Kode and company, so the same code under another company is not found.
        /// </summary>
        public static Task<string> GetFakturierSchabloneId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.FakturierSchablonen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetFirmenGruppeId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.FirmenGruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Countries are matched by Kode only, and the parameter named country holds that code.
        /// </summary>
        public static Task<string> GetLandesbezeichnungId(MasterDataContext context, string companyId, string country, CancellationToken cancellationToken)
            => country is null ? Task.FromResult<string>(null) : context.Landesbezeichnungen.Where(e => e.Kode == country).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// The depot argument is a code, matched within the company.
        /// </summary>
        public static Task<string> GetDepotId(MasterDataContext context, string companyId, string depot, CancellationToken cancellationToken)
            => depot is null ? Task.FromResult<string>(null) : context.Depots.Where(e => e.Kode == depot && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// The agent argument is a code, matched within the company.
        /// </summary>
        public static Task<string> GetVertreterId(MasterDataContext context, string companyId, string agent, CancellationToken cancellationToken)
            => agent is null ? Task.FromResult<string>(null) : context.Vertreter.Where(e => e.Kode == agent && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetKostenebeneId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Kostenebenen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetKostenartId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Kostenarten.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Queries SalesContext rather than MasterDataContext, so it does not fit the delegate type
        /// GetId expects.
        /// </summary>
        public static Task<string> GetZusatzkostentraegerId(SalesContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Zusatzkostentraeger.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// When readDefault is true, kode is ignored, even if null, and the company's main currency
        /// (HauptWaehrung) is returned. Otherwise the usual code-and-company lookup runs.
        /// </summary>
        public static Task<string> GetWaehrungId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken, bool readDefault = false)
            => readDefault ? context.Waehrungen.Where(e => e.FirmaID == companyId && e.HauptWaehrung).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken) :
                    kode is null ? Task.FromResult<string>(null) : context.Waehrungen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetZahlungsartId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Zahlungsarten.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Shipping types are matched by Kode without a company filter.
        /// </summary>
        public static Task<string> GetVersandartId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Versandarten.Where(e => e.Kode == kode).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetVersandmittelId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Versandmittel.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// VAT codes are matched by Kode without a company filter.
        /// </summary>
        public static Task<string> GetMwStKodeId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.MwStKodes.Where(e => e.Kode == kode).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Runs against SalesContext, scoped to the company.
        /// </summary>
        public static Task<string> GetVKTransportgrundKodeId(SalesContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.VKTransportgruende.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetDokumenteZustaendeId(SalesContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.DokumenteZustaende.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetVKChancenStatiId(SalesContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.VKChancenStati.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetKundenMahngruppeId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.KundenMahngruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Matches the account number (Nummer), not a Kode, and returns KontoID from the number row
        /// rather than that row's own ID.
        /// </summary>
        public static Task<string> GetKontoId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.KontenNummern.Where(e => e.Nummer == kode && e.FirmaID == companyId).Select(e => e.KontoID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetPreischluesselId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.PreisSchluessel.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetSteuergruppeId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Steuergruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Carriers are matched by Kode without a company filter.
        /// </summary>
        public static Task<string> GetFraechterId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Fraechter.Where(e => e.Kode == kode).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetLieferbedingungId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Lieferbedingungen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetMasseinheitId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Masseinheiten.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Manufacturers are matched by Kode without a company filter.
        /// </summary>
        public static Task<string> GetHerstellerId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Hersteller.Where(e => e.Kode == kode).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetGarantiegruppenId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.GarantieGruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        public static Task<string> GetIntrastatgruppenId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Intrastatgruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Takes a numeric customer number, so there is no null guard, and every call queries the
        /// database. A number with no match in the company yields null.
        /// </summary>
        public static Task<string> GetKundeId(MasterDataContext context, string companyId, long nummer, CancellationToken cancellationToken)
            => context.Kunden.Where(e => e.Nummer == nummer && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get team id.
        public static Task<string> GetTeamId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Teams.Where(e => e.Kode == kode).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Matched by employee Kode within the company. The next method finds the same table by the
        /// user link (BenID) instead.
        /// </summary>
        public static Task<string> GetMitarbeiterId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Mitarbeiter.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get employee by user.
        public static Task<string> GetMitarbeiterIdFromUser(MasterDataContext context, string companyId, string user, CancellationToken cancellationToken)
            => user is null ? Task.FromResult<string>(null) : context.Mitarbeiter.Where(e => e.BenID == user && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get contact type.
        public static Task<string> GetKontaktTypId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.KontaktTypen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get call priority.
        public static Task<string> GetPrioritaetId(ServicemanagementContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Prioritaeten.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get document state.
        public static Task<string> GetSMZustaendeId(ServicemanagementContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.SMZustaende.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get call state.
        public static Task<string> GetCallStatiId(ServicemanagementContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.CallStati.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get register id.
        public static Task<string> GetRegisterId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Register.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get article Id.
        public static Task<string> GetArticleId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.Artikel.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        // To get invoice group id.
        public static Task<string> GetRechnungsGruppeId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.VKRechnungsGruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Same query as GetRechnungsGruppeId but on SalesContext, for callers that hold a sales
        /// context.
        /// </summary>
        public static Task<string> GetInvoicegroupId(SalesContext context, string companyId, string kode, CancellationToken cancellationToken)
            => kode is null ? Task.FromResult<string>(null) : context.VKRechnungsGruppen.Where(e => e.Kode == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        /// <summary>
        /// Matches the Seriennummer value itself within the company and returns the serial number
        /// row's ID.
        /// </summary>
        public static Task<string> GetSerialNumberId(MasterDataContext context, string companyId, string kode, CancellationToken cancellationToken)
         => kode is null ? Task.FromResult<string>(null) : context.Seriennummern.Where(e => e.Seriennummer == kode && e.FirmaID == companyId).Select(e => e.ID).FirstOrDefaultAsync(cancellationToken);

        #endregion Public Methods
    }
}
