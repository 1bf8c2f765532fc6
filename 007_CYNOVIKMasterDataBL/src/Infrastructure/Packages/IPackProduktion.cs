/*
 * Declares asynchronous production database routines. Every member takes the caller's DbContext as
 * its first argument and returns a Task. Results come back as nullable scalars, as strings, or as
 * named tuples that pair a return value with error and warning text. Several members come in
 * matching pairs, such as adding and subtracting days, or setting and reading an id marked for
 * deletion.
 */
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using Serilog;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackProduktion
    {
        /// <summary>
        /// Counterpart of SubtageAsync, but with two extra keys, p_Klaid and p_Artid, that the
        /// subtraction does not take. The result is a nullable DateTime, so callers must handle
        /// null before using the date.
        /// </summary>
        Task<System.DateTime?> AddtageAsync(DbContext context, string p_Firmaid, System.DateTime p_Datum, System.Decimal p_Tage, string p_Liefid, string p_Klaid, string p_Artid);
        /// <summary>
        /// The optional p_Maxebene, p_Aktebene and p_Result default to null, so a call can pass
        /// only the article id. CheckstuecklisteAsync takes the same three parameters but starts
        /// from a Stuid instead of an Artid.
        /// </summary>
        Task<string> CheckartikelAsync(DbContext context, string p_Artid, System.Int32? p_Maxebene = default, System.Int32? p_Aktebene = default, string p_Result = default);
        Task<System.Decimal?> CheckstuartAsync(DbContext context, string p_Firmaid, string p_Artid);
        Task<string> CheckstuecklisteAsync(DbContext context, string p_Stuid, System.Int32? p_Maxebene = default, System.Int32? p_Aktebene = default, string p_Result = default);
        Task Check_Artresdet2closeAsync(DbContext context);
        Task<string> Createlager4prodllAsync(DbContext context, string p_Vklfsid);
        /// <summary>
        /// Returns the main value together with error and warning strings as a named tuple. The
        /// matching optional inputs and p_Commit default to null, so the outgoing texts are read
        /// from the tuple rather than from the arguments. A differently shaped CreatestuAsync
        /// exists on IPackProduktionen2, and the two are not interchangeable.
        /// </summary>
        Task<(string returnValue, string Errorstring, string Warningstring)> CreatestuAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Massid, string p_Beschr_De, string p_Beschr_It, string p_Errorstring = default, string p_Warningstring = default, System.Int32? p_Commit = default);
        Task<(string returnValue, string Errorstring, string Warningstring)> CreatestuarbAsync(DbContext context, string p_Firmaid, string p_Stuid, string p_Arbschrittid, System.Int32 p_Stuarbreihenfolge, string p_Errorstring = default, string p_Warningstring = default, System.Int32? p_Commit = default);
        /// <summary>
        /// Follows the same error and warning pattern as CreatestuAsync, but its tuple elements are
        /// named packageResultId, error and Warningstring. Positional deconstruction is unaffected;
        /// only code that reads the elements by name must use these names.
        /// </summary>
        Task<(string packageResultId, string error, string Warningstring)> CreatestudetAsync(DbContext context, string p_Firmaid, string p_Stuid, string p_Artid, string p_Massid, System.Decimal p_Studetmenge, System.Int32 p_Studetmengeart, System.Int32 p_Studetreihenfolge, string p_Errorstring = default, string p_Warningstring = default, System.Int32? p_Commit = default);
        Task DeleteallprodlagerbuchungenAsync(DbContext context, string p_Prodid, System.Decimal? p_Umbuchung);
        Task DeleteallprodstuAsync(DbContext context, string p_Prodstuid);
        Task<System.Decimal?> ExistreservierungAsync(DbContext context, string p_Prodid, System.Decimal? p_Includeladelisten);
        Task GenerateimplosionfilterAsync(DbContext context, string p_Tmprepdatkode, string p_Tmprepcreatedate, string p_Artid, System.Decimal p_Ebene);
        Task<System.Decimal?> GetarbeitszeitenAsync(DbContext context, string p_Firmaid);
        Task<string> Getartid4duplstuecklistenAsync(DbContext context, string p_Firmaid);
        Task<System.Decimal?> GetartikelmengeAsync(DbContext context, string p_Artid, string p_Artmatrixid, string p_Proddepotid, string p_Firmaid, System.DateTime p_Prodbeginn, System.DateTime p_Datum);
        Task<string> GetartlagerbjahrAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid);
        Task<string> GetaufidAsync(DbContext context, string p_Prodid);
        Task<string> GetchildprodidsAsync(DbContext context, string p_Prodid);
        /// <summary>
        /// The two Getdynamischebuffertage methods have identical signatures, as do the two
        /// Getstandardbuffertage methods below. Swapping _Best for _Prod still compiles, so choose
        /// carefully by suffix.
        /// </summary>
        Task<System.Decimal?> Getdynamischebuffertage_BestAsync(DbContext context, string p_Firmaid, System.DateTime p_Datum1, System.DateTime p_Datum2);
        Task<System.Decimal?> Getdynamischebuffertage_ProdAsync(DbContext context, string p_Firmaid, System.DateTime p_Datum1, System.DateTime p_Datum2);
        Task<string> GetjahreskalenderAsync(DbContext context, string p_Firmaid, string p_Jahr, string p_Liefid, string p_Klaid);
        Task<string> GetlastarbschidAsync(DbContext context, string p_Arbschid);
        Task<string> GetlastarbschidfromprodAsync(DbContext context, string p_Prodid);
        Task<string> GetmasterprodidAsync(DbContext context, string p_Prodid);
        Task<System.Decimal?> GetmengeladelisteAsync(DbContext context, string p_Prodstuid);
        Task<System.Decimal?> GetmengereservierungAsync(DbContext context, string p_Prodstuid, System.Decimal? p_Includeladelisten);
        /// <summary>
        /// This getter takes nothing but the context, while Setprodid4deleteAsync takes the id, so
        /// the two form a setter and getter pair. Getprodstuid4deleteAsync and
        /// Setprodstuid4deleteAsync repeat the same pattern for Prodstuid values.
        /// </summary>
        Task<System.String> Getprodid4deleteAsync(DbContext context);
        Task<System.Decimal?> GetprodstatusreserviertAsync(DbContext context, string p_Prodid, System.Decimal? p_Modus);
        Task<System.Decimal?> GetprodstatusverfuegbarAsync(DbContext context, string p_Prodid, System.Decimal? p_Modus);
        Task<System.String> Getprodstuid4deleteAsync(DbContext context);
        Task<System.Decimal?> GetprodstustatusreserviertAsync(DbContext context, string p_Prodstuid);
        Task<System.Decimal?> GetprodstustatusverfuegbarAsync(DbContext context, string p_Prodstuid);
        Task<string> GetproduktionchecksumAsync(DbContext context, string p_Prodid, string p_Firmaid);
        Task<System.Decimal?> GetproduktionkostenAsync(DbContext context, string p_Aufbewid, System.Decimal p_Defekpreis, System.Decimal p_Nurmaterialien, System.Decimal p_Prodzeitlichsuchen, string p_Vklfsbewid, string p_Vkrecbewid);
        Task<string> GetresurcereparaturartAsync(DbContext context, System.Decimal p_Rscrepart, string p_Sprid);
        Task<System.Decimal?> Getstandardbuffertage_BestAsync(DbContext context, string p_Firmaid, System.Decimal p_Buffer);
        Task<System.Decimal?> Getstandardbuffertage_ProdAsync(DbContext context, string p_Firmaid, System.Decimal p_Buffer);
        Task<System.Decimal?> GettageAsync(DbContext context, string p_Firmaid, System.DateTime p_Datumvon, System.DateTime p_Datumbis, string p_Liefid);
        Task<System.String> GetvalueprodstuecklistenAsync(DbContext context, string p_Prodstuid, string p_Sprid);
        Task<System.String> GetvalueproduktionenAsync(DbContext context, string p_Prodid, string p_Sprid);
        Task<System.Decimal?> GetverbundenebestellkostenAsync(DbContext context, string p_Prodid, string p_Bestbewid, System.Decimal p_Nurmaterialien);
        Task<System.Decimal?> GetverbundeneproduktionkostenAsync(DbContext context, string p_Prodid, string p_Bestbewid, System.Decimal p_Nurmaterialien);
        Task<System.DateTime?> Get_Verbundene_Best_DatumAsync(DbContext context, string p_Prodid);
        /// <summary>
        /// The Job_ variants differ from Check_Artresdet2closeAsync and Repair_ProdmengeeinAsync
        /// only by a Decimal p_Modus, which has no default and must always be given.
        /// </summary>
        Task Job_Check_Artresdet2closeAsync(DbContext context, System.Decimal p_Modus);
        Task Job_Repair_ProdmengeeinAsync(DbContext context, System.Decimal p_Modus);
        Task<System.String> MovelagerbuchungAsync(DbContext context, string p_Prodid, string p_Artid, string p_Snid, System.Decimal p_Menge, string p_Zielstplid, System.Decimal? p_Option);
        Task<string> MoveprodlagerbuchungAsync(DbContext context, string p_Lagerbewid, string p_Snid, string p_Neueprodid, string p_Existinglagerid, System.Decimal? p_Menge);
        Task Repair_ProdmengeeinAsync(DbContext context);
        Task SetimportprosesAsync(DbContext context, System.Decimal p_Import);
        Task Setprodid4deleteAsync(DbContext context, string p_Prodid);
        Task Setprodstuid4deleteAsync(DbContext context, string p_Prodstuid);
        Task<System.DateTime?> SubtageAsync(DbContext context, string p_Firmaid, System.DateTime p_Datum, System.Decimal p_Tage, string p_Liefid);
        /// <summary>
        /// p_Arbaufkalmenge is a Double, while most other quantities in this interface are Decimal,
        /// so passing a Decimal quantity here needs an explicit cast. p_Inset is a plain bool
        /// rather than a nullable flag.
        /// </summary>
        Task Update_KapazitaetenkalenderAsync(DbContext context, string p_Firmaid, string p_Rscid, System.DateTime p_Arbaufkaldatum, System.Int32 p_Arbaufkalarbeitsbeginn, System.Int32 p_Arbaufkalzeit, System.Double p_Arbaufkalmenge, System.Boolean p_Inset);
    }
}
