namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

#nullable disable
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// Data-access contract for tickets, activities, service contracts, billing times, prices and
/// planned appointments; every member runs against the passed DbContext.
/// </summary>
public interface IPackService
{
    /// <summary>
    /// Add new Row in protokoll_smplan 
    /// </summary>
    /// <param name="p_Tckid">Ticket id</param>
    /// <param name="p_Aktid">Activity id</param>
    /// <param name="p_Smplanid">Planned activity id</param>
    /// <param name="p_Smplandatum">Planned start date</param>
    /// <param name="p_Smplanzeitvon">Planned start tiem</param>
    /// <param name="p_Smplanzeitbis">Planned end time</param>
    /// <param name="p_Mitarbid">Staff member id</param>
    /// <param name="p_Entryid">Global entry id</param>
    /// <param name="p_Lastmod">Last modified</param>
    /// <param name="p_Modus">Mode</param>
    /// <param name="p_Meldung">Changes</param>
    Task AddtoprotokollsmplanAsync(DbContext context, string p_Tckid, string p_Aktid, string p_Smplanid, DateTime? p_Smplandatum, double? p_Smplanzeitvon, double? p_Smplanzeitbis, string p_Mitarbid, string p_Entryid, DateTime? p_Lastmod, string p_Modus, string p_Meldung);

    /// <summary>
    /// calculates ExtraPack MonthlyFee in time from contract and ticket
    /// epMonthlyFee = Cast(@lifetimeFlatInclRebate * Cast(@epTimeContract as Double) / 60.0
    ///                       As String
    ///                   )
    /// </summary>
    /// <param name="p_Epbetrag">epbetrag</param>
    /// <param name="p_Smvertrid">contract-id</param>
    /// <param name="p_Tckid">ticket-id</param>
    /// <param name="p_Warenrabatt">Rabatt Warenwert</param>
    /// <returns>epmonthlyfee (in minutes)</returns>
    Task<decimal?> BerechneepzeitabzugAsync(DbContext context, decimal p_Epbetrag, string p_Smvertrid, string p_Tckid, decimal p_Warenrabatt);

    /// <summary>
    /// Period valuation with an explicit calculation window (p_Berechnvon..p_Berechnbis) and an
    /// optional activity type; the second overload omits both.
    /// </summary>
    Task<decimal?> Berechnvertrbewperioden1Async(DbContext context, string p_Smvertrid, int p_Periodeart, bool p_Tagespreis, DateTime p_Periodevon, DateTime p_Periodebis, int p_Einheitvon, int p_Einheitbis, string p_Tagmonatvon, string p_Tagmonatbis, DateTime p_Berechnvon, DateTime p_Berechnbis, int p_Dezimalstellen, int? p_Smvertrbewakttyp);

    /// <summary>
    /// Overload without the calculation window or activity type; p_Dezimalstellen still sets the
    /// rounding precision.
    /// </summary>
    Task<decimal?> Berechnvertrbewperioden2Async(DbContext context, string p_Smvertrid, int p_Periodeart, bool p_Tagespreis, DateTime p_Periodevon, DateTime p_Periodebis, int p_Einheitvon, int p_Einheitbis, string p_Tagmonatvon, string p_Tagmonatbis, int p_Dezimalstellen);

    /// <summary>
    /// Returns a nullable int status for a ticket; null must be told apart from any status value.
    /// </summary>
    Task<int?> CheckfakturierstatusAsync(DbContext context, string p_Firmaid, string p_Tckid);

    /// <summary>
    /// return the minimal restriction from all existing regels tied to minimal type in cmd
    /// </summary>
    /// <param name="Cfirmaid">Firm id</param>
    /// <param name="Csmvertrid">Contarct id</param>
    /// <param name="Nregelntyp">Regel type</param>
    /// <param name="Cid">Article id</param>
    /// <param name="p_Aktartid">ACTIVITY article</param>
    /// <returns>1 :regeln exist, 0: no regel exist but mindestens regel in cmd, -1 : kein regel exist.</returns>
    Task<int?> CheckvertragsregelnAsync(DbContext context, string Cfirmaid, string Csmvertrid, int Nregelntyp, string Cid, string p_Aktartid);

    /// <summary>
    /// Get epdata of activity
    /// </summary>
    Task<(string RetCaktartid, decimal? RetNepzeithdp, decimal? RetNeprabatt, decimal? RetNepbetrag, decimal? RetNepzeitvon, decimal? RetNepzeitbis, decimal? RetNepzeitrabatt)> GetaktepdataAsync(DbContext context, string p_Aktid, string p_Artid, decimal p_Dezimal, string p_Mwstid, decimal p_Preis, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5, string p_Smvertrid, DateTime p_Bezugsdatum);

    /// <summary>
    /// get value of fakturierdauer of activity
    /// </summary>
    /// <param name="p_Aktid">Activity id</param>
    Task<int?> GetaktfakturierdauerAsync(DbContext context, string p_Aktid);

    /// <summary>
    /// Return sort string from activities of ticket
    /// </summary>
    Task<string> GetaktsortstringAsync(DbContext context, string Caktid, decimal? Nsortmodus);

    /// <summary>
    /// Get fakturierdauer of the given Activity-Article (epambetrag = 0, kljnr = 200, and groessenid = 5027612 ), make it to  value Ticket. 
    ///  </summary>
    Task<int?> GetaktstundenpaketdauerAsync(DbContext context, string p_Aktid);

    /// <summary>
    /// returns data to save in table'akttckdata_fuer_einstandswerte'
    /// </summary>
    Task<string> GetakttckdataAsync(DbContext context);

    /// <summary>
    /// Returns the tickets of an order as a single string.
    /// </summary>
    Task<string> GetaufticketsAsync(DbContext context, string p_Aufid);

    /// <summary>
    /// Takes an id and a company id and returns a nullable decimal.
    /// </summary>
    Task<decimal?> GetbilfilterfolgeAsync(DbContext context, string p_Id, string Cfirmaid);

    /// <summary>
    /// Resolves an id from customer, customer address, project address and contract ids.
    /// </summary>
    Task<string> GetepklaidAsync(DbContext context, string p_Kunid, string p_Kzusadrid, string p_Projektkzusadrid, string p_Smvertrid);

    /// <summary>
    /// Overload keyed by company, contract, date and a time value instead of customer addresses.
    /// </summary>
    Task<string> Getepklaid2Async(DbContext context, string Cfirmaid_In, string Csmvertrid_In, DateTime Ddatum_In, int Nzeit_In);

    /// <summary>
    /// Get 'Rundung für Zeitpaket [Std]'
    /// </summary>
    Task<decimal?> GetepzeitvonpaketrundungAsync(DbContext context, string p_Firmaid);

    /// <summary>
    /// Returns new ActivityId from Articleid (or Assortmentid). Param. addmode Add to Activity
    /// </summary>
    Task<string> Getkoaid4aktersatzteilAsync(DbContext context, string p_Firmaid, string p_Artid);

    /// <summary>
    /// Returns a weighted sum of consumed contract time in Minutes
    /// </summary>
    Task<decimal?> GetmvertrstundenverbrauchtAsync(DbContext context, string p_Smvertrid, decimal? p_Mitwertpaket);

    /// <summary>
    /// VAT id resolved from ticket, activity and article; the price lookups below take this value
    /// as p_Mwstid.
    /// </summary>
    Task<string> GetmwstidAsync(DbContext context, string p_Tckid, string p_Aktid, string p_Artid);

    /// <summary>
    /// Price lookup returning purchase price, sales price, one discount and the list price.
    /// p_Npreisart selects the price kind.
    /// </summary>
    Task<(decimal? RetEkpreis, decimal? RetVkpreis, decimal? RetRabatt1, decimal? RetListenpreis)> Getpreis1Async(DbContext context, string p_Tckid, string p_Aktid, string p_Artid, decimal p_Npreisart, string p_Massid, string p_Mwstid, string p_Preisschlid);

    /// <summary>
    /// Same inputs as Getpreis1Async, but returns five discounts and no list price.
    /// </summary>
    Task<(decimal? RetEkpreis, decimal? RetVkpreis, decimal? RetRabatt1, decimal? RetRabatt2, decimal? RetRabatt3, decimal? RetRabatt4, decimal? RetRabatt5)> Getpreis2Async(DbContext context, string p_Tckid, string p_Aktid, string p_Artid, decimal p_Npreisart, string p_Massid, string p_Mwstid, string p_Preisschlid);

    /// <summary>
    /// Adds a reference date; otherwise same result shape as Getpreis2Async.
    /// </summary>
    Task<(decimal? RetEkpreis, decimal? RetVkpreis, decimal? RetRabatt1, decimal? RetRabatt2, decimal? RetRabatt3, decimal? RetRabatt4, decimal? RetRabatt5)> Getpreis3Async(DbContext context, string p_Tckid, string p_Aktid, string p_Artid, decimal p_Npreisart, string p_Massid, string p_Mwstid, DateTime p_Datum, string p_Preisschlid);

    /// <summary>
    /// Returns a string derived from the contract behind the ticket.
    /// </summary>
    Task<string> GetrtfromvertragAsync(DbContext context, string p_Tckid);

    /// <summary>
    /// Returns the billing-type id of a contract.
    /// </summary>
    Task<string> GetsmfakartidAsync(DbContext context, string p_Smvertrid);

    /// <summary>
    /// Due date of a contract entry. All inputs except the contract id are nullable, so the caller
    /// can pass only what it knows.
    /// </summary>
    Task<DateTime?> GetsmvatfaelligkeitAsync(DbContext context, string p_Smvertrid, string p_Poolsmvertrid, string p_Smvatid, decimal? p_Smvertrvorauszahlung, DateTime? p_Smvatdatumvon, DateTime? p_Smvatdatumbis, DateTime? p_Smvatfaelligkeit, decimal? p_Smvattyp, decimal? p_Smvatlast);

    /// <summary>
    /// Returns matching contract ids as one string. p_Flagchecken and p_Checkstundenpaket are int
    /// flags, and p_Teamid narrows the match further.
    /// </summary>
    Task<string> Getsmvertrids1Async(DbContext context, string p_Kunid, string p_Kunrechntraegerid, DateTime? p_Datum, string p_Snid, string p_Aktregid, string p_Smfakartid, string p_Aktartid, int p_Flagchecken, int p_Checkstundenpaket, string p_Teamid);

    /// <summary>
    /// Overload without a team and with nullable flags.
    /// </summary>
    Task<string> Getsmvertrids2Async(DbContext context, string p_Kunid, string p_Kunrechntraegerid, DateTime? p_Datum, string p_Snid, string p_Aktregid, string p_Smfakartid, string p_Aktartid, int? p_Flagchecken, int? p_Checkstundenpaket);

    /// <summary>
    /// Flat amount of a contract over a date range; p_Modus selects the calculation mode.
    /// </summary>
    Task<decimal?> GetsmvertrpauschalbetragAsync(DbContext context, string p_Smvertrid, DateTime p_Datumvon, DateTime p_Datumbis, decimal p_Modus);

    /// <summary>
    /// returns verbrauchtes time for contract id in minutes
    /// </summary>
    /// <param name="p_Smvertrid">Contract id</param>
    Task<decimal?> GetsmvertrverbrauchtAsync(DbContext context, string p_Smvertrid, string p_Tckid);

    /// <summary>
    /// Ticket log text in language p_Sprid; the nullable flags widen the output to all entries or
    /// to details.
    /// </summary>
    Task<string> GettckprotokollinfoAsync(DbContext context, string p_Tckid, bool? p_Viewall, string p_Sprid, bool? p_Viewdet);

    /// <summary>
    /// Return sort string from activities of ticket
    /// </summary>
    /// <param name="Ctckid">Ticket id</param>
    /// <param name="Nsortmodus">Sorting mode</param>
    Task<string> GettcksortstringAsync(DbContext context, string Ctckid, decimal? Nsortmodus);

    /// <summary>
    /// Returns the billable amount of a ticket as a nullable decimal.
    /// </summary>
    Task<decimal?> GetticketfakturierbetragAsync(DbContext context, string p_Tckid);

    /// <summary>
    /// Billable duration variants all take an optional mode; the numbered overloads return the same
    /// int type.
    /// </summary>
    Task<int?> GetticketfakturierdauerAsync(DbContext context, string p_Tckid, int? p_Modus);

    /// <summary>
    /// Second variant of the billable duration; same signature as GetticketfakturierdauerAsync.
    /// </summary>
    Task<int?> Getticketfakturierdauer2Async(DbContext context, string p_Tckid, int? p_Modus);

    /// <summary>
    /// Third variant of the billable duration; same signature as GetticketfakturierdauerAsync.
    /// </summary>
    Task<int?> Getticketfakturierdauer3Async(DbContext context, string p_Tckid, int? p_Modus);

    /// <summary>
    /// Hour-package duration of a ticket under the given contract.
    /// </summary>
    Task<int?> GetticketstundenpaketdauerAsync(DbContext context, string p_Tckid, string p_Smvertrid);

    /// <summary>
    /// Generic field lookup, same shape as in IPackSeriennummern: field name, mode, default value
    /// and language.
    /// </summary>
    Task<string> GetvalueprioritaetenAsync(DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    /// <summary>
    /// Same lookup shape as GetvalueprioritaetenAsync.
    /// </summary>
    Task<string> GetvaluesmfakturierartenAsync(DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    /// <summary>
    /// Same lookup shape as GetvalueprioritaetenAsync.
    /// </summary>
    Task<string> GetvaluesmsondertarifeAsync(DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    /// <summary>
    /// Same lookup shape as GetvalueprioritaetenAsync.
    /// </summary>
    Task<string> GetvaluesmvertraegeAsync(DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    /// <summary>
    /// Same lookup shape as GetvalueprioritaetenAsync.
    /// </summary>
    Task<string> GetvaluesmzustaendeAsync(DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    /// <summary>
    /// Recalculates the field smvertrstundenverbraucht in sm_vertr
    /// </summary>
    Task RecalcsmvertrstundenverbrauchtAsync(DbContext context, string p_Smvertrid, decimal? p_Mitwertpaket);

    /// <summary>
    /// Recalculates the field smvertrverbraucht in sm_vertr
    /// </summary>
    /// <param name="p_Smvertrid">SM Contract id</param>
    Task RecalcsmvertrverbrauchtAsync(DbContext context, string p_Smvertrid);

    /// <summary>
    /// Sets the dependencies of an activity within a company.
    /// </summary>
    Task SetaktabhaegigkeitenAsync(DbContext context, string Cfirmaid, string Caktid);

    /// <summary>
    /// Stores the string produced by GetakttckdataAsync.
    /// </summary>
    Task SetakttckdataAsync(DbContext context, string p_Data);

    /// <summary>
    /// Writes the time-package rounding value read by GetepzeitvonpaketrundungAsync.
    /// </summary>
    Task SetepzeitvonpaketrundungAsync(DbContext context, decimal p_Epzeitvonstundenpaketrundung);

    /// <summary>
    /// search with (p_Aufid = Cil_Aufidberatung ) and all Report-ids of activities in given Ticket in the uploads-table.
    /// </summary>
    Task<int?> SucheueberalletexteAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Aktid, string p_Searchstring);

    /// <summary>
    /// Replaces an old state id with a new one for a ticket or activity and returns an int result.
    /// </summary>
    Task<int?> Updabhsmzustandid1Async(DbContext context, string p_Tckid, string p_Aktid, string p_Oldsmzustandid, string p_Newsmzustandid);

    /// <summary>
    /// Adds p_Alleaktivitaeten as a decimal flag for whether all activities are affected.
    /// </summary>
    Task<int?> Updabhsmzustandid2Async(DbContext context, string p_Tckid, string p_Aktid, string p_Oldsmzustandid, string p_Newsmzustandid, decimal p_Alleaktivitaeten);

    /// <summary>
    /// Overload without the commit argument that Updatelager2Async takes.
    /// </summary>
    Task<int?> Updatelager1Async(DbContext context, string Cfirmaid, string Caktid);

    /// <summary>
    /// Updates the storage comming from the activity in the assortments
    /// </summary>
    /// <param name="p_Firmaid">Firm id</param>
    /// <param name="p_Aktid">Activity id</param>
    /// <param name="p_Commit">Commit(1,0)</param>
    Task<int?> Updatelager2Async(DbContext context, string p_Firmaid, string p_Aktid, int p_Commit);

    /// <summary>
    /// update protokoll smplan if truly new values
    /// </summary>
    /// <param name="p_Tckid">Ticket id</param>
    /// <param name="p_Aktid">Activity id</param>
    /// <param name="p_Smplanid">planned activity id</param>
    /// <param name="p_Smplandatum">planned start activity</param>
    /// <param name="p_Smplanzeitvon">planned start</param>
    /// <param name="p_Smplanzeitbis">planned end</param>
    /// <param name="p_Mitarbid">staff member id</param>
    /// <param name="p_Entryid">global entry id</param>
    /// <param name="p_Lastmod">last modified</param>
    /// <returns>Error message</returns>
    Task<string> Updatesmplanzeiten1Async(DbContext context, string p_Tckid, string p_Aktid, string p_Smplanid, DateTime? p_Smplandatum, double? p_Smplanzeitvon, double? p_Smplanzeitbis, string p_Mitarbid, string p_Entryid, DateTime? p_Lastmod);

    /// <summary>
    /// update protokoll smplan if truly new values
    /// </summary>
    /// <param name="p_Tckid">Ticket id</param>
    /// <param name="p_Aktid">Activity id</param>
    /// <param name="p_Smplanid">Planned activity id</param>
    /// <param name="p_Smplandatum">Planned start activity</param>
    /// <param name="p_Smplanzeitvon">Planned start time</param>
    /// <param name="p_Smplanzeitbis">Planned end time</param>
    /// <param name="p_Mitarbid">Staff memeber id</param>
    /// <param name="p_Globalentryid">Global entry id</param>
    /// <param name="p_Itementryid">Item entry id</param>
    /// <returns>Alert</returns>
    Task<string> Updatesmplanzeiten2Async(DbContext context, string p_Tckid, string p_Aktid, string p_Smplanid, DateTime? p_Smplandatum, double? p_Smplanzeitvon, double? p_Smplanzeitbis, string p_Mitarbid, DateTime? p_Lastmod, string p_Globalentryid, string p_Itementryid);

    /// <summary>
    /// this, assumes that ,categories has no item linking to any other method table except sm_smstatus .
    /// </summary>
    /// <param name="p_Tckid">Ticket id</param>
    /// <param name="p_Aktid">Activity id</param>
    /// <param name="p_Categories">All local entry fields with updated none-working time(break)</param>
    /// <param name="p_Entryid">Entry id</param>
    /// <returns>stmt</returns>
    Task<string> UpdatesmplanzustandAsync(DbContext context, string p_Tckid, string p_Aktid, string p_Categories, string p_Entryid);
}
