/*
 * Declares the async contract for the Lager package: Anfangsbestand bookings, quantity and value
 * lookups, label generation, temporary Lager sum tables, LIFO/FIFO writes and locking of a
 * Lagersatz. Every member takes the DbContext to run against as its first argument, so the caller
 * picks the context on each call. Most value-returning members use nullable types such as
 * decimal?, bool? and DateTime?, so callers must handle a null result. Lock_LagersatzAsync returns
 * four values that match the last four parameters of Unlock_LagersatzAsync by name and order.
 * SetcheckbuchdatumAsync takes a bool of the same kind that CheckbuchdatumAsync returns as bool?.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Dates come in two forms: Getartikelwert1Async and Getartikelwert41Async take p_Datumbis as a
    /// string, while Getartikelwert2Async and Getartikelwert42Async take a DateTime, so callers
    /// must pass the form the chosen variant declares. Generate_Tempartlagersummen members take
    /// p_Tmpartlagerkode together with p_Tmpartlagercreatedate, and the Getartikelwert and
    /// Wareneinsatz members take the same-named p_Tmpartlagerkode, so one code value can be passed
    /// to both groups. The "alle" variants drop the article and matrix ids that their
    /// single-article counterparts take. Only Getartid4tcAsync (p_Aufruf = 0) and the two GetValue
    /// members (p_Sprid = "CH") declare default arguments.
    /// </summary>
    public interface IPackLager
    {
        /// <summary>
        /// Procedure ArtikelAnfangsbestandBuchen
        /// </summary>
        Task<string> ArtikelanfangsbestandbuchenAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            string p_Artlagerstellplatz,
            string p_Stplid,
            string p_Akt_Artlagerbjahr,
            string p_Vor_Artlagerbjahr,
            string p_Buchungsdatum,
            string p_Ansichtkuneinlsid,
            string p_Ansichtliefeinlsid,
            string p_Ansichtkunwliefeinlsid,
            string p_Bearbeitungkuneinlsid,
            string p_Bearbeitungliefeinlsid,
            string p_Reparaturkuneinlsid,
            string p_Reparaturliefeinlsid,
            string p_Reparaturlagereinlsid,
            string p_Konsigkuneinlsid,
            string p_Konsigliefeinlsid,
            string p_Verleiheinlsid,
            string p_Ansichtkunauslsid,
            string p_Ansichtliefauslsid,
            string p_Ansichtkunwliefauslsid,
            string p_Bearbeitungkunauslsid,
            string p_Bearbeitungliefauslsid,
            string p_Reparaturkunauslsid,
            string p_Reparaturliefauslsid,
            string p_Reparaturlagerauslsid,
            string p_Konsigkunauslsid,
            string p_Konsigliefauslsid,
            string p_Verleihauslsid,
            string p_Tmprepdatkode,
            string p_Tmprepcreatedate);

        /// <summary>
        /// Procedure: BestellvorschlagFilter
        /// </summary>
        Task<decimal?> BestellvorschlagfilterAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Saisonid,
            decimal p_Auswahl,
            string p_Depotfilter,
            decimal p_Negativebestaende,
            decimal p_Histausgaenge,
            decimal p_Bestvortageverbrauchhist,
            decimal p_Bestellungartberechnungtage,
            decimal? p_Keineblockerteausgaenge,
            DateTime? p_Ausgaengebis,
            DateTime? p_Eingaengebis);

        /// <summary>
        /// Function: CallOracleFunction
        /// </summary>
        Task<decimal?> CalloraclefunctionAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            DateTime p_Datum);

        /// <summary>
        /// Procedure: CheckBuchDatum
        /// </summary>
        Task<bool?> CheckbuchdatumAsync(DbContext context);

        /// <summary>
        /// Procedure: CheckLagerStatus
        /// </summary>
        Task<string> ChecklagerstatusAsync(
            DbContext context,
            string p_Dokid);

        /// <summary>
        /// Function: Export_VertikalLager
        /// </summary>
        Task<decimal?> Export_VertikallagerAsync(
            DbContext context,
            string p_Firmaid,
            string p_Lagerid);

        /// <summary>
        /// Procedure: Generate_ArtEtik_SN
        /// </summary>
        Task Generate_Artetik_SnAsync(
            DbContext context,
            string p_Firmaid,
            string p_Depotid,
            string p_Artid,
            string p_Snid,
            string p_Massid,
            decimal p_Menge);

        /// <summary>
        /// Procedure: Generate_Artikeletiketten1
        /// </summary>
        Task Generate_Artikeletiketten1Async(
            DbContext context,
            string p_Firmaid,
            string? p_Dokid,
            string p_Lagerbewid);

        /// <summary>
        /// Procedure: Generate_Artikeletiketten2
        /// </summary>
        Task Generate_Artikeletiketten2Async(
            DbContext context,
            string p_Firmaid,
            string? p_Dokid);

        /// <summary>
        /// Procedure: Generate_BeuteleTik_SN
        /// </summary>
        Task Generate_Beuteletik_SnAsync(
            DbContext context,
            string p_Firmaid,
            string p_Depotid,
            string p_Artid,
            string p_Snid,
            string p_Massid,
            decimal p_Menge,
            decimal p_Artmengevpk,
            decimal p_Artbeutelvpk,
            decimal? p_Artpalettevpk,
            string p_Sprid,
            string p_Kunid);

        /// <summary>
        /// Procedure: Generate_TempArtLagerSummen
        /// </summary>
        Task Generate_TempartlagersummenAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            string p_Datumbis,
            string p_Lagerschabid,
            string p_Tmpartlagerkode,
            string p_Tmpartlagercreatedate,
            string p_Artlagerbjahr,
            decimal? p_Berechnegleitender,
            decimal? p_Nurfiskalischedepots);

        /// <summary>
        /// Procedure: Generate_TempArtLagerSummen4
        /// </summary>
        Task Generate_Tempartlagersummen4Async(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            string p_Datumbis,
            string p_Datumvkbis,
            string p_Lagerschabid,
            string p_Tmpartlagerkode,
            string p_Tmpartlagercreatedate,
            string p_Artlagerbjahr,
            decimal? p_Berechnegleitender,
            decimal? p_Nurfiskalischedepots);

        /// <summary>
        /// Procedure: Gen_TempArtLagerSummenalle
        /// </summary>
        Task Gen_TempartlagersummenalleAsync(
            DbContext context,
            string p_Firmaid,
            string p_Datumbis,
            string p_Lagerschabid,
            string p_Tmpartlagerkode,
            string p_Tmpartlagercreatedate,
            decimal? p_Berechnegleitender,
            string p_Depotid,
            decimal? p_Werteliste);

        /// <summary>
        /// Function: GetAnfangsbestandDepotFilter
        /// </summary>
        Task<decimal?> GetanfangsbestanddepotfilterAsync(
            DbContext context,
            string p_Lagerschabid,
            string p_Depotid,
            string p_Gegendepotid,
            string p_Depotidfilter,
            string p_Stellplatz,
            string p_Gegenstellplatz,
            string p_Stellplatzfilter,
            string p_Stplid,
            string p_Gegenstplid,
            string p_Stplidfilter);

        /// <summary>
        /// Function: GetArtId4TC
        /// </summary>
        Task<string> Getartid4tcAsync(
            DbContext context,
            string p_Firmaid,
            string p_Originalartid,
            decimal p_Aufruf = 0);

        /// <summary>
        /// Function: GetArtikelWert1
        /// </summary>
        Task<decimal?> Getartikelwert1Async(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Typ,
            string p_Datumbis,
            string p_Tmpartlagerkode,
            string p_Preisschlid,
            string p_Massid,
            string p_Depotid);

        /// <summary>
        /// Function: GetArtikelWert2
        /// </summary>
        Task<decimal?> Getartikelwert2Async(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Typ,
            DateTime p_Datumbis,
            string p_Tmpartlagerkode,
            string p_Preisschlid,
            string p_Massid,
            string p_Depotid);

        /// <summary>
        /// Function: GetArtikelWert41
        /// </summary>
        Task<decimal?> Getartikelwert41Async(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Typ,
            string p_Datumbis,
            string p_Datumvkbis,
            string p_Tmpartlagerkode,
            string p_Preisschlid,
            string p_Massid,
            string p_Depotid);

        /// <summary>
        /// Function: GetArtikelWert42
        /// </summary>
        Task<decimal?> Getartikelwert42Async(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Typ,
            DateTime p_Datumbis,
            DateTime p_Datumvkbis,
            string p_Tmpartlagerkode,
            string p_Preisschlid,
            string p_Massid,
            string p_Depotid);

        /// <summary>
        /// Function: GetArtResMenge
        /// </summary>
        Task<decimal?> GetartresmengeAsync(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            DateTime p_Datumbis,
            decimal p_Typ,
            decimal? p_Keineblockausgaenge);

        /// <summary>
        /// Function: GetJahrDatumEnde_AbgeschlJahr
        /// </summary>
        Task<DateTime?> Getjahrdatumende_AbgeschljahrAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Function: GetKontrolleReservierung
        /// </summary>
        Task<decimal?> GetkontrollereservierungAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Lagerschabid);

        /// <summary>
        /// Function: GetKontrolleVerfuegbarkeit
        /// </summary>
        Task<decimal?> GetkontrolleverfuegbarkeitAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Lagerschabid);

        /// <summary>
        /// Function: GetLastLagerbJahrAbgeschlossen
        /// </summary>
        Task<string?> GetlastlagerbjahrabgeschlossenAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Function: GetMaxMinBestand
        /// </summary>
        Task<decimal?> GetmaxminbestandAsync(
            DbContext context,
            string p_Artid,
            string p_Saisonid,
            string p_Depotid,
            decimal p_Typ);

        /// <summary>
        /// Function: GetProdAktuellMenge1
        /// </summary>
        Task<decimal?> Getprodaktuellmenge1Async(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid);

        /// <summary>
        /// Function: GetProdAktuellMenge2
        /// </summary>
        Task<decimal?> Getprodaktuellmenge2Async(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            DateTime p_Datumbis);

        /// <summary>
        /// Function: GetProdAktuellMenge21
        /// </summary>
        Task<decimal?> Getprodaktuellmenge21Async(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid);

        /// <summary>
        /// Function: GetProdAktuellMenge22
        /// </summary>
        Task<decimal?> Getprodaktuellmenge22Async(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            DateTime p_Datumbis);

        /// <summary>
        /// Function: GetProdStuMenge
        /// </summary>
        Task<decimal?> GetprodstumengeAsync(
            DbContext context,
            string p_Prodid);

        /// <summary>
        /// Function: GetProdStuMenge2
        /// </summary>
        Task<decimal?> Getprodstumenge2Async(
            DbContext context,
            string p_Prodid);

        /// <summary>
        /// Function: GetStellplaetzeArt
        /// </summary>
        Task<decimal?> GetstellplaetzeartAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Function: GetStueckKosten
        /// </summary>
        Task<decimal?> GetstuekkostenAsync(
            DbContext context,
            string p_Bewid,
            decimal p_Doktyp,
            decimal p_Bewertung,
            decimal p_Umrechnung,
            string p_Bezugsmassid,
            string p_Datumbis,
            string p_Tempkode,
            decimal p_Defaultekpreis,
            string p_Preisschlid);

        /// <summary>
        /// Function: GetValueDepots
        /// </summary>
        Task<string> GetvaluedepotsAsync(
            DbContext context,
            string p_Depotid,
            string p_Feld,
            decimal p_Modus,
            string p_Default,
            string p_Sprid = "CH");

        /// <summary>
        /// Function: GetValueLagerschablonen
        /// </summary>
        Task<string> GetvaluelagerschablonenAsync(
            DbContext context,
            string p_Lagerschabid,
            string p_Feld,
            decimal p_Modus,
            string p_Default,
            string p_Sprid = "CH");

        /// <summary>
        /// Function: IsInterneLieferung
        /// </summary>
        Task<bool?> IsinternelieferungAsync(
            DbContext context,
            string p_Lagerid);

        /// <summary>
        /// Function: IsModulTCAktiv
        /// </summary>
        Task<bool?> IsmodultcaktivAsync(DbContext context);

        /// <summary>
        /// Function: KonvertSeq2Str
        /// </summary>
        Task<string> Konvertseq2strAsync(
            DbContext context,
            decimal Nsequenz,
            decimal Nbasis,
            decimal Nlenght);

        /// <summary>
        /// Procedure: Lock_Lagersatz
        /// </summary>
        Task<(string? Clockhandle, string? Clagerregid, string? Cregnumid, string? Cregnumnummer)> Lock_LagersatzAsync(
            DbContext context,
            string Cdokid,
            string Cfirmaid,
            string Clagerschabid,
            string Clagerdatum);

        /// <summary>
        /// Function: MatrixSuche
        /// </summary>
        Task<decimal?> MatrixsucheAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Function: NullJahrDatumEndeAbgeschlJahr
        /// </summary>
        Task<decimal?> NulljahrdatumendeabgeschljahrAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Procedure: SetCheckBuchDatum
        /// </summary>
        Task SetcheckbuchdatumAsync(
            DbContext context,
            bool V_Value);

        /// <summary>
        /// Procedure: StartArtikelLagerReorg
        /// </summary>
        Task StartartikellagerreorgAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Procedure: Unlock_Lagersatz
        /// </summary>
        Task Unlock_LagersatzAsync(
            DbContext context,
            string? p_Dokid,
            string? p_Lockhandle,
            string? p_Lagerregid,
            string? p_Regnumid,
            string? p_Regnumnummer);

        /// <summary>
        /// Procedure: UpdateDateFields
        /// </summary>
        Task UpdatedatefieldsAsync(DbContext context);

        /// <summary>
        /// Procedure: UpdateLagerbew
        /// </summary>
        Task UpdatelagerbewAsync(
            DbContext context,
            string p_Lagerbewid,
            decimal p_Preis,
            decimal p_Preiseinheit);

        /// <summary>
        /// Procedure: UpdateStellplaetzesummen
        /// </summary>
        Task UpdatestellplaetzesummenAsync(
            DbContext context,
            string p_Firmaid,
            string? p_Artid);

        /// <summary>
        /// Function: Wareneinsatz
        /// </summary>
        Task<decimal?> WareneinsatzAsync(
            DbContext context,
            string p_Firmaid,
            string p_Bewid,
            decimal p_Bewtyp,
            string p_Artid,
            DateTime p_Datumbis,
            string p_Tmpartlagerkode,
            decimal p_Typ,
            string p_Preisschlid,
            string p_Depotid);

        /// <summary>
        /// Procedure: WriteArtikelLifoFifo
        /// </summary>
        Task WriteartikellifofifoAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Datumbis,
            decimal p_Lifofifo,
            string p_Tmpartwertekode,
            string p_Tmpartwertecreatedate);

        /// <summary>
        /// Procedure: WriteArtikelLifoFifoAlle
        /// </summary>
        Task WriteartikellifofifoalleAsync(
            DbContext context,
            string p_Firmaid,
            string p_Datumbis,
            decimal p_Lifofifo,
            string p_Tmpartwertekode,
            string p_Tmpartwertecreatedate);

        /// <summary>
        /// Procedure: WriteArtikelLifoFifo_GrpArtId
        /// </summary>
        Task WriteartikellifofifogrpartidAsync(
            DbContext context,
            string p_Firmaid,
            string p_Datumbis,
            decimal p_Lifofifo,
            string p_Tmpartwertekode,
            string p_Tmpartwertecreatedate,
            string p_Artid);
    }
}
