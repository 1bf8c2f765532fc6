/*
 * Declares the asynchronous operations of the IPackArtres package, with no implementation here.
 * Every method takes the caller's DbContext as its first argument, so the caller chooses the
 * context and its transaction scope for each call. The members either return a plain Task or a
 * Task of a nullable value, and the interface holds no state between calls. Several members are
 * numbered variants that differ only in parameter types, such as a date passed as a string or as a
 * DateTime.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Implementations receive all data through parameters, so any ordering between calls, such as
    /// updating details before merging, is up to the caller.
    /// </summary>
    public interface IPackArtres
    {
        /// <summary>
        /// Takes p_Datum as a string and the p_Insert and p_Delete flags as decimals. The numbered
        /// sibling below takes DateTime and bool instead, so a caller chooses by which types it
        /// holds.
        /// </summary>
        Task Artresdet_Aus1Async(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Firmaid, string p_Datum, double p_Menge, string p_Ausid, string p_Parentid, string p_Ausstuid, string p_Parentid1, string p_Parentid2, decimal p_Type, decimal p_Insert, decimal p_Delete);
        Task Artresdet_Aus2Async(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Firmaid, DateTime p_Datum, double p_Menge, string p_Ausid, string p_Parentid, string p_Ausstuid, string p_Parentid1, string p_Parentid2, decimal p_Type, bool p_Insert, bool p_Delete);
        /// <summary>
        /// Like the Aus variants, but takes p_Einid and p_Einstuid and a longer chain of parent
        /// ids, p_Parentid through p_Parentid4. It uses the DateTime and bool form of the date and
        /// flags.
        /// </summary>
        Task Artresdet_EinAsync(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Firmaid, DateTime p_Datum, double p_Menge, string p_Einid, string p_Einstuid, string p_Parentid, string p_Parentid1, string p_Parentid2, string p_Parentid3, string p_Parentid4, decimal p_Type, bool p_Insert, bool p_Delete);
        Task Checklagerreservierung1Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Datum, string p_Aufbewid, string p_Aufstuid, string p_Prodstuid);
        /// <summary>
        /// Extends the string-dated variant above with a DateTime date and two extra inputs, a
        /// nullable p_Richtung and p_Prodid.
        /// </summary>
        Task Checklagerreservierung2Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, DateTime p_Datum, string p_Aufbewid, string p_Aufstuid, string p_Prodstuid, decimal? p_Richtung, string p_Prodid);
        /// <summary>
        /// The result is a nullable decimal, so callers must handle null as well as zero.
        /// </summary>
        Task<decimal?> GetartresdetmengeAsync(DbContext context, string p_Aufbewid, string p_Aufstuid, decimal p_Typ);
        Task<decimal?> GetartreservierungenAsync(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Firmaid, DateTime p_Artresdatum, decimal p_Summenart);
        Task<decimal?> GetartreservierungendetailAsync(DbContext context, string p_Artid, string p_Artmatrixid, string p_Depotid, DateTime p_Artresdetdatum, decimal p_Typ);
        Task<string> GetaufverbindungbezAsync(DbContext context, string p_Firmaid, string p_Aufbewid, string p_Aufstuid);
        Task<decimal?> GetplanungmaxlagerzeitAsync(DbContext context, string p_Firmaid, string p_Artid);
        Task<string> GetprodverbindungbezAsync(DbContext context, string p_Firmaid, string p_Prodid, string p_Prodstuid);
        Task<decimal?> GetstulagerbewegungAsync(DbContext context, string p_Artid, string p_Stuid);
        Task<decimal?> Get_Artresdet_RestmengeAsync(DbContext context, string p_Firmaid, string p_Prodstuid, string p_Prodid);
        /// <summary>
        /// Returns bool? rather than bool, so a caller testing the result needs to decide how null
        /// is treated.
        /// </summary>
        Task<bool?> IszustandstatusequalAsync(DbContext context, decimal p_Zustandstatus1, decimal p_Zustandstatus2);
        Task MergeartikelreservierungenAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid);
        /// <summary>
        /// The quantities are doubles while p_Type is a decimal. Callers converting from decimal
        /// amounts cross a floating-point boundary here.
        /// </summary>
        Task UpdateartikelreservierungenAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, DateTime p_Artresdatum, double p_Artresaufmenge, double p_Artresbestmenge, double p_Artresprodausmenge, double p_Artresprodeinmenge, double p_Artresbestmengefrei, double p_Artresprodeinmengefrei, decimal p_Type);
        Task UpdateartresdetailaufbestAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Aufbewid, string p_Aufstuid, string p_Bestbewid, string p_Beststuid, string p_Ausbestbewid, string p_Ausbeststuid, DateTime p_Datum, double p_Menge, int p_Erledigt_New, int? p_Beststuart);
        Task Updateartresdet_BesteinAsync(DbContext context, string p_Depotid, string p_Bestbewid, double p_Menge);
        Task Updateartresdet_ProdeinAsync(DbContext context, string p_Depotid, string p_Prodid, double p_Menge);
        /// <summary>
        /// Passes both p_Erledigt_Old and p_Erledigt_New, so the old and new state arrive together
        /// in one call. p_Provisorisch is the only nullable argument.
        /// </summary>
        Task UpdateartreservierungendetailAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid, string p_Prodid, string p_Prodstuid, string p_Zuschnittprodid, string p_Zuschnittprodstuid, DateTime p_Datum, double p_Menge, int p_Erledigt_Old, int p_Erledigt_New, decimal? p_Provisorisch);
        /// <summary>
        /// The three numbered variants take different key sets: an order and document id, a
        /// document id alone, or article, matrix and depot ids. They share one nullable decimal
        /// result type.
        /// </summary>
        Task<decimal?> Updateseriennummernauftraege1Async(DbContext context, string p_Firmaid, string p_Aufid, string p_Dokid);
        Task<decimal?> Updateseriennummernauftraege2Async(DbContext context, string p_Firmaid, string p_Dokid);
        Task<decimal?> Updateseriennummernauftraege3Async(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid);
    }
}
