namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

#nullable disable
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// Data-access contract for serial-numbered devices, their counters, toner changes and stock; every
/// member takes the DbContext to run against, so calls share that context's connection and
/// transaction.
/// </summary>
public interface IPackSeriennummern
{
    /// <summary>
    /// Variant 1 of the toner calculation; unlike 3 and 4 it takes the company id and has no
    /// simulate flag. All three values of the result tuple are nullable, so callers must handle
    /// each one being absent.
    /// </summary>
    Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten1Async(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten);

    /// <summary>
    /// Variant without the calculated toner level and date; the result tuple has the same three
    /// nullable values as variant 1.
    /// </summary>
    Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten2Async(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten);

    /// <summary>
    /// Takes p_Simulatetonerwechsel as a decimal flag and no company id; returns three nullable
    /// values.
    /// </summary>
    Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten3Async(DbContext context, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten, decimal p_Simulatetonerwechsel);

    /// <summary>
    /// Same inputs as variant 3 but returns a fourth nullable value, so the two are not
    /// interchangeable at the call site.
    /// </summary>
    Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten, decimal? p_Gedruckteseiten)> Calctonerdaten4Async(DbContext context, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten, decimal p_Simulatetonerwechsel);

    /// <summary>
    /// Create new seriennumer from upload_id
    /// </summary>
    /// <param name="p_Firmaid">Firma</param>
    /// <param name="p_Snseriennummer">Serial number as supplied the manufacturer</param>
    /// <param name="p_Artid">Artikel ID</param>
    /// <param name="p_Dokdatum">Document date</param>
    /// <param name="p_Zeichnungsnummer">Valid for saeco and nespresso</param>
    Task<string> Createseriennummer1Async(DbContext context, string p_Firmaid, string p_Snseriennummer, string p_Artid, DateTime p_Dokdatum, string p_Zeichnungsnummer);

    /// <summary>
    /// Create new seriennumer from upload_id
    /// </summary>
    /// <param name="p_Firmaid">Firma</param>
    /// <param name="p_Snseriennummer">Serial number as supplied the manufacturer</param>
    /// <param name="p_Artid">Artikel ID</param>
    /// <param name="p_Dokdatum">Document date</param>
    Task<string> Createseriennummer2Async(DbContext context, string p_Firmaid, string p_Snseriennummer, string p_Artid, DateTime p_Dokdatum);

    /// <summary>
    /// Takes a company id and a document id and returns a nullable count-like decimal; a null
    /// result has to be told apart from zero by the caller.
    /// </summary>
    Task<decimal?> DuplicatesnAsync(DbContext context, string Cfirmaid, string Cdokid);

    /// <summary>
    /// Create serialnumber_counter.types from serialnumber_toner where not already 
    ///									                      exists in counter.types								  
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Artid">Article idt</param>
    Task GeneratesnzaehlertypenAsync(DbContext context, string p_Snid, string p_Artid);

    /// <summary>
    /// returns sum of all serial number for whole test center
    /// </summary>
    /// <param name="p_Firmaid">test center</param>
    /// <param name="p_Datumbis">Only till the date</param>
    Task<decimal?> Generatetempsnsummen_AlleAsync(DbContext context, string p_Firmaid, string p_Datumbis, string p_Tmpsnsumkode, string p_Tmpsnsumcreatedate);

    /// <summary>
    /// returns sum of all serial number for whole test center
    /// </summary>
    /// <param name="p_Firmaid">test center</param>
    /// <param name="p_Artid">article</param>
    /// <param name="p_Datumbis">Only till the date</param>
    Task<decimal?> Generatetempsnsummen_ArtikelAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Datumbis, string p_Tmpsnsumkode, string p_Tmpsnsumcreatedate);

    /// <summary>
    /// returns sum of all serial number for whole test center
    /// </summary>
    /// <param name="p_Firmaid">test center</param>
    /// <param name="p_Snid">serialnumber</param>
    /// <param name="p_Datumbis">Only till the date</param>
    Task<decimal?> Generatetempsnsummen_SnAsync(DbContext context, string p_Firmaid, string p_Snid, string p_Datumbis, string p_Tmpsnsumkode, string p_Tmpsnsumcreatedate);

    /// <summary>
    /// Toner type is passed as decimal here but as int in the interval and since-last-change
    /// queries, so callers convert between the two.
    /// </summary>
    Task<decimal?> GetanzahltonerlagerAsync(DbContext context, string Csnid, decimal Nsntonertyp);

    /// <summary>
    /// Stock for one serial number narrowed by depot and storage position; see GetverfuegbarAsync
    /// and GetwareimlagerAsync for the other stock measures.
    /// </summary>
    Task<decimal?> GetbestandAsync(DbContext context, string Cfirmaid, string Csnid, string Cdepotid, string Cstellplatz);

    /// <summary>
    /// returns available amount in selected stock positions							 
    /// </summary>
    /// <param name="p_Firmaid">Firma</param>
    /// <param name="p_Snid">summarized serialnummber</param>
    /// <param name="p_Depotid">Depo</param>
    /// <param name="p_Stplid">Stock position</param>
    Task<decimal?> GetbestandstplsummenAsync(DbContext context, string p_Firmaid, string p_Snid, string p_Depotid, string p_Stplid);

    /// <summary>
    /// returns the counterarithmetics of the counterstate between dates			
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Zaehltypid">Counter type id</param>
    /// <param name="p_Startdatum">Starting DAte</param>
    /// <param name="p_Enddatum">Ending date</param>
    /// <param name="p_Berechneersteletzte">Calculate first and last</param>
    Task<decimal?> GetdiffzaehlerstandAsync(DbContext context, string p_Snid, string p_Zaehltypid, DateTime p_Startdatum, DateTime p_Enddatum, decimal? p_Berechneersteletzte);

    /// <summary>
    /// returns the counterarithmetics of the counterstate between dates			
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Zaehltypid">Counter type id</param>
    /// <param name="p_Startdatum">Starting DAte</param>
    /// <param name="p_Enddatum">Ending date</param>
    /// <param name="p_Berechneersteletzte">Calculate first and last</param>
    Task<decimal?> Getdiffzaehlerstand_VoAsync(DbContext context, string p_Snid, string p_Zaehltypid, string p_Startdatum, string p_Enddatum, decimal? p_Berechneersteletzte);

    /// <summary>
    /// Takes the current date explicitly rather than reading the clock, so results are repeatable
    /// for a given date.
    /// </summary>
    Task<decimal?> GetfarbseitengedrucktAsync(DbContext context, string Csnid, decimal Ntonertyp, DateTime Daktuellesdatum);

    /// <summary>
    /// Returns a nullable decimal; null means no value was found and must not be treated as zero
    /// pages.
    /// </summary>
    Task<decimal?> GetgesamtseitenAsync(DbContext context, string Csnid, decimal Nsntonertyp);

    /// <summary>
    /// returns pages printed till the date											
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type id</param>
    /// <param name="p_Startdatum">Starting Date</param>
    /// <param name="p_Enddatum">Ending date</param>
    Task<decimal?> GetintervallseitengedrucktAsync(DbContext context, string p_Snid, int p_Sntonertyp, DateTime p_Startdatum, DateTime p_Enddatum);

    /// <summary>
    /// returns pages printed till the date											
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type id</param>
    /// <param name="p_Startdatum">Starting Date</param>
    /// <param name="p_Enddatum">Ending date</param>
    Task<decimal?> GetintervallseitengedrucktvoAsync(DbContext context, string p_Snid, int p_Sntonertyp, string p_Startdatum, string p_Enddatum);

    /// <summary>
    /// Keyed by a toner entry id, not by the serial number id as most members are.
    /// </summary>
    Task<decimal?> GetletztenzaehlerstandAsync(DbContext context, string Csntonerid, decimal Ntonertyp);

    /// <summary>
    /// Returns the next serial number (if possible)
    /// </summary>
    Task<(string newSerienNummer, string error)> GetnewseriennummerAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Benid, string p_Errorstring);

    /// <summary>
    /// Page count for one toner type of a serial number as of the given date.
    /// </summary>
    Task<decimal?> GetseitenanzahlAsync(DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime p_Datum);

    /// <summary>
    /// Overload with a toner type; the single-argument variant below takes only the toner entry id.
    /// </summary>
    Task<decimal?> Getseitengedruckt1Async(DbContext context, string Csntonerid, decimal Ntonertyp);

    /// <summary>
    /// Toner entry id alone identifies the entry here, with no toner type needed.
    /// </summary>
    Task<decimal?> Getseitengedruckt2Async(DbContext context, string Csntonerid);

    /// <summary>
    /// returns the sum of all reserved serial numbers (from serialnumber_reserve)
    /// </summary>
    /// <param name="Cfirmaid">Test center id</param>
    /// <param name="Csnid">Summarized serial number id</param>
    /// <param name="Caufbewid">Depo Id</param>
    /// <param name="Caufstuid">Storage</param>
    /// <param name="Cdepotid">Depo id</param>
    Task<decimal?> GetsnaufreserviertemengeAsync(DbContext context, string Cfirmaid, string Csnid, string Caufbewid, string Caufstuid, string Cdepotid);

    /// <summary>
    /// Calculate the money related to the usage of the serial number
    /// Salescosts
    /// Purchare costs
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    Task<decimal?> GetsnbewartikeltypAsync(DbContext context, string p_Snid);

    /// <summary>
    /// returns the current toner id in the machine valid for the date
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Datum">Date</param>
    Task<string> GetsntonerartidAsync(DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime? p_Datum);

    /// <summary>
    /// Return 'ServiceCall' counter id belongs to provide article
    /// </summary>
    /// <param name="p_Snid">Serial number</param>
    /// <param name="p_Zaehltypart">Counter type (S,C,P,...), default S</param>
    /// <param name="p_Mode">only digital counter is interesting</param>
    Task<string> Getsnzaehltypid_ZaehltypartAsync(DbContext context, string p_Snid, int p_Zaehltypart, decimal? p_Mode);

    /// <summary>
    /// get the standard toner article: first one after sorting by artnr. because customers expect always the same serial order !
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    Task<string> GetstandardtonerartidAsync(DbContext context, string p_Snid, decimal p_Sntonertyp);

    /// <summary>
    /// returns available amount on depo of temporary serialnumber
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Depotid">Depo id</param>
    /// <param name="p_Tmpsnsumkode">Temporary serial number id</param>
    Task<decimal?> GettempsnbestandAsync(DbContext context, string p_Snid, string p_Tmpsnsumkode, string p_Depotid);

    /// <summary>
    /// Returns the num of pages can print with the toner
    /// </summary>
    /// <param name="Csnid">SN ID</param>
    /// <param name="Nsntonertyp">Toner type id</param>
    Task<decimal?> GettoneracvAsync(DbContext context, string Csnid, decimal Nsntonertyp);

    /// <summary>
    /// Returns the num of pages can print with the toner					
    /// </summary>
    /// <param name="Csnid">SN ID</param>
    /// <param name="Nsntonertyp">Toner type id</param>
    Task<decimal?> Gettoneracvwith0Async(DbContext context, string Csnid, decimal Nsntonertyp);

    /// <summary>
    /// returns the weightness of the toner (from 0.0 ... 1.0)
    /// </summary>
    /// <param name="Ctonerid">SN  ID</param>
    Task<decimal?> GettonerberuecksichtigungAsync(DbContext context, string Ctonerid);

    /// <summary>
    /// Returns the '100%' volume with given printed pages (based on printed pages at the last toerwechsel)
    /// </summary>
    /// <returns>>= 0, null at error</returns>
    Task<decimal?> Gettonerdeckung1Async(DbContext context, string Ctonerid, decimal Ngedruckteseiten);

    /// <summary>
    /// Returns the '100%' volume with last valid printed pages 
    /// </summary>
    /// <returns>>= 0, null at error</returns>
    Task<decimal?> Gettonerdeckung2Async(DbContext context, string Ctonerid);

    /// <summary>
    /// Returns the average seitengedruckt from article 
    /// </summary>
    Task<decimal?> GettonergesamtseitenAsync(DbContext context, string Cartid);

    /// <summary>
    /// Total pages with factor, scoped by company as well as serial number and toner type.
    /// </summary>
    Task<decimal?> GettonergesamtseitenmitfaktorAsync(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp);

    /// <summary>
    /// returns the amount of pages which were printed with given toner from last toner change
    /// </summary>
    /// <param name="p_Snid">Serial number TD</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Datum">Date</param>
    Task<decimal?> Gettonerseitengedruckt1Async(DbContext context, string p_Snid, int p_Sntonertyp, DateTime p_Datum);

    /// <summary>
    /// returns the number of pages printed using this toner
    /// </summary>
    /// <param name="Ctonerid">Toner typ</param>
    Task<decimal?> Gettonerseitengedruckt2Async(DbContext context, string Ctonerid);

    /// <summary>
    /// return the date of the without knowing the toner is empty
    /// </summary>
    /// <returns>null: error</returns>
    Task<DateTime?> GettonerzukfaelligkeitAsync(DbContext context, string Csnid, string Cartid, decimal Nsntonertyp, DateTime Dfaelligkeit, decimal Nrestseiten);

    /// <summary>
    /// Generic field lookup: p_Feld names the field, p_Modus selects the mode, p_Default is the
    /// fallback value and p_Sprid the language. Same shape as the Getvalue members of IPackService.
    /// </summary>
    Task<string> GetvalueseriennummernAsync(DbContext context, string p_Snid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid);

    /// <summary>
    /// Available quantity; unlike GetbestandAsync it has no storage-position argument.
    /// </summary>
    Task<decimal?> GetverfuegbarAsync(DbContext context, string Cfirmaid, string Csnid, string Cdepotid);

    /// <summary>
    /// Takes the serial number and the toner entry id together with a reference date, so the
    /// previous level is taken relative to that date.
    /// </summary>
    Task<decimal?> GetvorherigentonerstandAsync(DbContext context, string Csnid, string Csntonerid, decimal Ntonertyp, DateTime Aktuellesdatum);

    /// <summary>
    /// Returns the quantity in the storage and position , not the available amount
    /// </summary>
    /// <returns>null: error</returns>
    Task<decimal?> GetwareimlagerAsync(DbContext context, string Cfirmaid, string Csnid, string Cdepotid, string Cstellplatz);

    /// <summary>
    /// p_Referenzdatum and p_Berechneersteletzte are optional; the date-range counter difference
    /// members take the same flag.
    /// </summary>
    Task<decimal?> GetzaehlerstandAsync(DbContext context, string p_Snid, string p_Zaehltypid, DateTime p_Datum, DateTime? p_Referenzdatum, decimal? p_Berechneersteletzte);

    /// <summary>
    /// returns the counterstate between dates			
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Zeitraum">Reference Date</param>
    Task<decimal?> GetzaehlertypenzaehlerstandAsync(DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime p_Datum, decimal p_Zeitraum, bool p_Includecolor);

    /// <summary>
    /// get points lifetime_verbr from sm_vertr for system activity id
    /// </summary>
    /// <param name="p_Firmaid">Firma</param>
    Task<decimal?> Get_AcvlaufzeitverbrAsync(DbContext context, string p_Firmaid);

    /// <summary>
    /// returns true if 'neue Serviceart' is active
    /// </summary>
    /// <param name="p_Firmaid">Firma</param>
    Task<bool?> Istodo88392aktivAsync(DbContext context, string p_Firmaid);

    /// <summary>
    /// returns true if serial number management in purchase orders is active
    /// </summary>
    /// <param name="p_Firmaid">Test center</param>
    Task<bool?> IsverwaltungsninbestellungAsync(DbContext context, string p_Firmaid);

    /// <summary>
    /// Ncommit controls whether the work is committed. When it does not commit, the caller's
    /// transaction on the context decides the outcome.
    /// </summary>
    Task RecalctonerzukfaelligkeitAsync(DbContext context, string Csnid, decimal? Ncommit);

    /// <summary>
    /// Same as the recalc above, plus p_Setupdatecnt for the update counter.
    /// </summary>
    Task RecalctonerzukfaelligkeitupcntAsync(DbContext context, string Csnid, decimal? Ncommit, decimal? p_Setupdatecnt);

    /// <summary>
    /// Summarize serial numbers on serialnumber stock from serial numbers in depotemployee
    /// </summary>
    /// <param name="p_Commit">Commit</param>
    Task Sync_Snauf_SnbestAsync(DbContext context, string p_Firmaid, int? p_Commit);

    /// <summary>
    /// Do automatic toner change with calculating toner status before and after toner change
    /// </summary>
    /// <param name="p_Firmaid">Company id</param>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Berechnetonerstand">Estimated toner level before change</param>
    /// <param name="p_Tonerstand">Current toner level</param>
    /// <param name="p_Datum">Date</param>
    /// <param name="p_Benid">User id</param>
    /// <param name="p_Info">Info</param>
    /// <param name="p_Commit">Commit (0 | 1)</param>
    Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselautomatisch1Async(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, decimal p_Tonerstand, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Commit);

    /// <summary>
    /// Do automatic toner change, and change the toner automatically
    /// </summary>
    /// <param name="p_Firmaid">Company id</param>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Tonerstand">Current toner level</param>
    /// <param name="p_Datum">Date</param>
    /// <param name="p_Benid">User id</param>
    /// <param name="p_Info">Info</param>
    /// <param name="p_Commit">Commit (0 | 1)</param>
    Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselautomatisch2Async(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Tonerstand, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Commit);

    /// <summary>
    /// Do manual toner change with calculating toner status before and after toner change
    /// </summary>
    /// <param name="p_Firmaid">Company id</param>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Datum">Date</param>
    /// <param name="p_Benid">User id</param>
    /// <param name="p_Info">Info</param>
    /// <param name="p_Commit">Commit (0 | 1)</param>
    Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselmanuell1Async(DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Commit);

    /// <summary>
    /// Do manual toner change, and change the toner automatically
    /// </summary>
    /// <param name="p_Snid">Serial number id</param>
    /// <param name="p_Sntonertyp">Toner type</param>
    /// <param name="p_Datum">Date</param>
    /// <param name="p_Benid">User id</param>
    /// <param name="p_Info">Info</param>
    /// <param name="p_Changesn">Change serial number, and update depot (0 | 1)</param>
    /// <param name="p_Commit">Commit (0 | 1)</param>
    Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselmanuell2Async(DbContext context, string p_Snid, decimal p_Sntonertyp, DateTime? p_Datum, string p_Benid, string p_Info, decimal? p_Changesn, decimal? p_Commit);

    /// <summary>
    /// disable trigger
    /// </summary>
    Task Triggerzaehler_DisableAsync(DbContext context);

    /// <summary>
    /// enable trigger
    /// </summary>
    Task Triggerzaehler_EnableAsync(DbContext context);

    /// <summary>
    /// Ncommit decides whether this call commits; see RecalctonerzukfaelligkeitAsync.
    /// </summary>
    Task UpdateakttonerwechselwerteAsync(DbContext context, string Csnid, decimal? Ncommit);

    /// <summary>
    /// Recalculates sums for a whole company and returns a nullable decimal result.
    /// </summary>
    Task<decimal?> UpdateseriennummernsummenAsync(DbContext context, string p_Firmaid);

    /// <summary>
    /// Price update for one valuation entry: quantities, price unit and the flag for whether the
    /// price is a total price are passed as decimals.
    /// </summary>
    Task UpdatesnbewpreiseAsync(DbContext context, string p_Snbewid, decimal p_Snmenge, decimal p_Menge, decimal p_Preiseinheit, decimal p_Preisistgesamtpreis, decimal p_Gesamtvkpreishw, decimal p_Ekpreishw);

    /// <summary>
    /// Updates Serienummernstock (Serialnumbers) from Serialnumberstock
    /// </summary>
    /// <param name="p_Artid">Article id</param>
    Task<decimal?> Updatesnsummen_ArtikelAsync(DbContext context, string p_Firmaid, string p_Artid);

    /// <summary>
    /// Overload keyed only by serial number; the documented overload below also takes a toner id.
    /// </summary>
    Task Updatetonerwechselwerte1Async(DbContext context, string Csnid);

    /// <summary>
    /// Updates all serial number in counter </br>
    /// based on toner change  </br>
    /// of calculated avarage toner level value (linear calculation). </br> 
    /// Toner level value means percentage level of toner filling </br>
    /// compared to previous toner change. </br>
    /// The calculations is based on given serial number depending </br>
    /// on value of last given serial number wide toner foot notes.  </br>
    /// </summary>
    /// <param name="Csnid">Serial number id</param>
    /// <param name="p_Sntonerid">Toner type</param>
    Task Updatetonerwechselwerte2Async(DbContext context, string Csnid, string p_Sntonerid);
}
