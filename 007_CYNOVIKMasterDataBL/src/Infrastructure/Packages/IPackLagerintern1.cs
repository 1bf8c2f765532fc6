/*
 * Declares a second async contract for internal Lager calls: adding a Lagerprotokoll entry,
 * controlling StplSumGesperrt blocking and suggesting a Stellplatz. Each member again receives the
 * DbContext first. ArtikelanfangsbestandbuchenAsync, BestellvorschlagfilterAsync,
 * Export_VertikallagerAsync and GetmaxminbestandAsync have signatures identical to their
 * IPackLager namesakes, so one class can satisfy both interfaces with a single method for each.
 * AddlagerprotokollAsync takes long and double parameters where the other members use decimal.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// The StplSumGesperrt members take different inputs. StartstplsumgesperrtAsync needs a firm
    /// and Lagerschablone id, and StopstplsumgesperrtAsync and IsstplsumgesperrtAsync take only the
    /// context. SettempstplsumsperrenAsync records one entry from a direction, depot/Stellplatz ids
    /// with their counterparts, a blocked-until DateTime and a reason. MovetempstplsumgesperrtAsync
    /// uses a bool p_Commit defaulting to true, unlike the numeric commit flags elsewhere.
    /// Getmaxminbestand_DynamischAsync drops p_Saisonid from GetmaxminbestandAsync and adds the
    /// same three history and day parameters that BestellvorschlagfilterAsync takes.
    /// </summary>
    public interface IPackLagerintern1
    {
        /// <summary>
        /// Function: AddLagerprotokoll
        /// </summary>
        Task<decimal?> AddlagerprotokollAsync(
            DbContext context,
            string p_Tmprepdatkode,
            string p_Tmprepcreatedate,
            string p_Artid,
            string p_Depotid,
            string p_Lagerbewstellplatz,
            string p_Stplid,
            string p_Lagerschabid,
            long p_Lagernummer,
            string p_Kunid,
            string p_Liefid,
            double p_Lagerbewmenge,
            string p_Massid,
            double? p_Lagerbewmengevpk1,
            string p_Massidvpk1);

        /// <summary>
        /// Procedure: ArtikelAnfangsbestandBuchen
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
        /// Procedure: ExecuteStplSumGesperrt
        /// </summary>
        Task ExecutestplsumgesperrtAsync(
            DbContext context,
            string p_Firmaid);

        /// <summary>
        /// Function: Export_VertikalLager
        /// </summary>
        Task<decimal?> Export_VertikallagerAsync(
            DbContext context,
            string p_Firmaid,
            string p_Lagerid);

        /// <summary>
        /// Function: GetArtAuszugSaldoNegativ
        /// </summary>
        Task<decimal?> GetartauszugsaldonegativAsync(
            DbContext context,
            string p_Tmprepdatkode,
            string p_Tmprepdatgruppierung1,
            string p_Tmprepdatgruppierung2,
            string p_Tmprepdatstr11);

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
        /// Function: GetMaxMinBestand_Dynamisch
        /// </summary>
        Task<decimal?> Getmaxminbestand_DynamischAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            decimal p_Typ,
            decimal p_Histausgaenge,
            decimal p_Bestvortageverbrauchhist,
            decimal p_Bestellungartberechnungtage);

        /// <summary>
        /// Function: GetStellplatzvorschlag
        /// </summary>
        Task<string> GetstellplatzvorschlagAsync(
            DbContext context,
            string p_Firmaid,
            string? p_Artid,
            string p_Depotid,
            decimal p_Palettenart,
            string? p_Stplfilter);

        /// <summary>
        /// Function: IsStplSumGesperrt
        /// </summary>
        Task<bool?> IsstplsumgesperrtAsync(DbContext context);

        /// <summary>
        /// Procedure: JobStplSumGesperrt
        /// </summary>
        Task JobstplsumgesperrtAsync(
            DbContext context,
            string? p_Firmaid);

        /// <summary>
        /// Procedure: MoveTempStplSumGesperrt
        /// </summary>
        Task MovetempstplsumgesperrtAsync(
            DbContext context,
            string p_Firmaid,
            bool p_Commit = true);

        /// <summary>
        /// Procedure: SetTempStplSumSperren
        /// </summary>
        Task SettempstplsumsperrenAsync(
            DbContext context,
            decimal p_Richtung,
            string? p_Depotid,
            string? p_Stplid,
            string? p_Gegendepotid,
            string? p_Gegenstplid,
            string? p_Artid,
            string? p_Snid,
            string p_Stplsumid,
            DateTime p_Gesperrtbis,
            string p_Sperrgrund,
            bool? p_Eingang);

        /// <summary>
        /// Procedure: StartStplSumGesperrt
        /// </summary>
        Task StartstplsumgesperrtAsync(
            DbContext context,
            string p_Firmaid,
            string p_Lagerschabid);

        /// <summary>
        /// Procedure: StopStplSumGesperrt
        /// </summary>
        Task StopstplsumgesperrtAsync(DbContext context);
    }
}
