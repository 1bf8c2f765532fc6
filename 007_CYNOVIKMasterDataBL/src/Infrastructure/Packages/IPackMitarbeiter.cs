/*
 * Declares async calls for Mitarbeiter time records and accounts: creating, starting, stopping and
 * updating time entries, reading the Urlaub and Zeit account balance and start date, and reading
 * single fields of Mitarbeiter, Mitarbeiterzeiten and Teams records. Every member takes the
 * DbContext first and returns string? or decimal?. The StartDate lookups also return string?
 * rather than DateTime?, so callers must parse the date themselves. Start members identify the
 * entry by p_Mitarbid and p_Datum, while Stop members identify it by p_Mitarbzeitid.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Longer or numbered variants extend their shorter form. Createmitarbzeiten2Async adds
    /// p_Pspdetid. StartmitarbzeitAsync and StopmitarbzeitAsync add a required decimal p_Commit,
    /// plus p_Aufbewid, p_Prodid and p_Menge, over StartmitarbeiterzeitenAsync and
    /// StopmitarbeiterzeitenAsync. The Create members and UpdatemitarbzeitenAsync instead take an
    /// int? p_Commit that defaults to 1. The three GetValue members share p_Feld, p_Modus and
    /// p_Default. GetvaluemitarbeiterAsync has no p_Sprid, while the other two default it to "CH".
    /// </summary>
    public interface IPackMitarbeiter
    {
        /// <summary>
        /// Function: CreateMitarbZeiten1
        /// </summary>
        Task<string?> Createmitarbzeiten1Async(
            DbContext context,
            string? p_Firmaid,
            string p_Mitarbid,
            DateTime p_Datum,
            decimal p_Zeit,
            decimal p_Dauer,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Bemerkung,
            int? p_Commit = 1);

        /// <summary>
        /// Function: CreateMitarbZeiten2
        /// </summary>
        Task<string?> Createmitarbzeiten2Async(
            DbContext context,
            string? p_Firmaid,
            string p_Mitarbid,
            DateTime p_Datum,
            decimal p_Zeit,
            decimal p_Dauer,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Pspdetid,
            string? p_Bemerkung,
            int? p_Commit = 1);

        /// <summary>
        /// Function: GetMitarbeiterHistory_Koeid
        /// </summary>
        Task<string?> Getmitarbeiterhistory_KoeidAsync(
            DbContext context,
            string? p_Id,
            DateTime p_Datum);

        /// <summary>
        /// Function: GetMitarbeiterHistory_Kontoid
        /// </summary>
        Task<string?> Getmitarbeiterhistory_KontoidAsync(
            DbContext context,
            string? p_Id,
            DateTime p_Datum);

        /// <summary>
        /// Function: GetMitarbUrlaubKonto_Saldo
        /// </summary>
        Task<decimal?> Getmitarburlaubkonto_SaldoAsync(
            DbContext context,
            string? p_Mitarbid,
            DateTime? p_Pzdatum,
            DateTime? p_Pzdatumexcl);

        /// <summary>
        /// Function: GetMitarbUrlaubKonto_StartDate
        /// </summary>
        Task<string?> Getmitarburlaubkonto_StartdateAsync(
            DbContext context,
            string? p_Mitarbid,
            DateTime? p_Pzdatum,
            DateTime? p_Pzdatumexcl);

        /// <summary>
        /// Function: GetMitarbZeitKonto_Saldo
        /// </summary>
        Task<decimal?> Getmitarbzeitkonto_SaldoAsync(
            DbContext context,
            string? p_Mitarbid,
            DateTime? p_Pzdatum,
            DateTime? p_Pzdatumexcl);

        /// <summary>
        /// Function: GetMitarbZeitKonto_StartDate
        /// </summary>
        Task<string?> Getmitarbzeitkonto_StartdateAsync(
            DbContext context,
            string? p_Mitarbid,
            DateTime? p_Pzdatum,
            DateTime? p_Pzdatumexcl);

        /// <summary>
        /// Function: GetValueMitarbeiter
        /// </summary>
        Task<string?> GetvaluemitarbeiterAsync(
            DbContext context,
            string? p_Id,
            string p_Feld,
            decimal p_Modus,
            string p_Default);

        /// <summary>
        /// Function: GetValueMitarbeiterzeiten
        /// </summary>
        Task<string?> GetvaluemitarbeiterzeitenAsync(
            DbContext context,
            string? p_Id,
            string p_Feld,
            decimal p_Modus,
            string? p_Default,
            string p_Sprid = "CH");

        /// <summary>
        /// Function: GetValueTeams
        /// </summary>
        Task<string?> GetvalueteamsAsync(
            DbContext context,
            string? p_Id,
            string p_Feld,
            decimal p_Modus,
            string p_Default,
            string p_Sprid = "CH");

        /// <summary>
        /// Function: StartMitarbeiterZeiten
        /// </summary>
        Task<string?> StartmitarbeiterzeitenAsync(
            DbContext context,
            string? p_Firmaid,
            string p_Mitarbid,
            DateTime p_Datum,
            decimal p_Startzeit,
            decimal p_Endezeit,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Aufid,
            string? p_Bemerkung,
            string? p_Pspdetid,
            string? p_Arbschid,
            decimal? p_Fakturieren);

        /// <summary>
        /// Function: StartMitarbZeit
        /// </summary>
        Task<string?> StartmitarbzeitAsync(
            DbContext context,
            string? p_Firmaid,
            string? p_Mitarbid,
            DateTime p_Datum,
            decimal p_Startzeit,
            decimal p_Endezeit,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Aufid,
            string? p_Bemerkung,
            string? p_Pspdetid,
            string? p_Arbschid,
            decimal p_Commit,
            decimal? p_Fakturieren,
            string? p_Aufbewid,
            decimal? p_Dauer,
            string? p_Prodid,
            decimal? p_Menge);

        /// <summary>
        /// Function: StopMitarbeiterZeiten
        /// </summary>
        Task<string?> StopmitarbeiterzeitenAsync(
            DbContext context,
            string? p_Firmaid,
            string? p_Mitarbzeitid,
            decimal p_Endezeit,
            string? p_Bemerkung);

        /// <summary>
        /// Function: StopMitarbZeit
        /// </summary>
        Task<string?> StopmitarbzeitAsync(
            DbContext context,
            string? p_Firmaid,
            string? p_Mitarbzeitid,
            decimal p_Endezeit,
            string? p_Bemerkung,
            decimal p_Commit,
            decimal? p_Startzeit,
            decimal? p_Fakturieren,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Aufid,
            string? p_Pspdetid,
            string? p_Arbschid,
            string? p_Aufbewid,
            string? p_Prodid,
            decimal? p_Menge);

        /// <summary>
        /// Function: UpdateMitarbZeiten
        /// </summary>
        Task<string?> UpdatemitarbzeitenAsync(
            DbContext context,
            string? p_Mitarbzeitid,
            string? p_Mitarbid,
            DateTime p_Datum,
            decimal p_Zeit,
            decimal p_Dauer,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Bemerkung,
            int? p_Commit = 1,
            string? p_Pspdetid = null);

        /// <summary>
        /// Function: UpdateMitarbZeitMitStartEnde
        /// </summary>
        Task<string?> UpdatemitarbzeitmitstartendeAsync(
            DbContext context,
            string? p_Mitarbzeitid,
            DateTime p_Datum,
            decimal p_Startzeit,
            decimal p_Endezeit,
            string? p_Mitarbzeitvgid,
            string? p_Prjid,
            string? p_Aufid,
            string? p_Bemerkung,
            string? p_Pspdetid);
    }
}
