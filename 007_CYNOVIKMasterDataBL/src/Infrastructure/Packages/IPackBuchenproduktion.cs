/*
 * Declares an asynchronous contract in which every member takes the caller's EF Core DbContext
 * first, so an implementation works on whatever context the caller supplies. Most members return a
 * named tuple of an out_ value and out_Errorstring, while also taking p_Errorstring as input. Most
 * flags are int, but ProduktionerledigenAsync takes its p_Commit as decimal?. The temp members
 * share a key: AddtempprodstusnAsync returns out_Tmpprodstusnkode, and DeltempprodstusnAsync and
 * CreateausbuchungtempprodstusnAsync take it with the same p_Firmaid.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackBuchenproduktion
    {
        Task<(string out_Prosnid, string out_Errorstring)> CreateausbuchungAsync(DbContext context, string p_Prodid, string p_Prodstuids, DateTime p_Datum, double p_Menge, string p_Benid, int p_Autorueckmelden, string p_Errorstring, int p_Commit);

        /// <summary>
        /// Differs from Rueckmelden2Async only in p_Datum, which is a string here and a DateTime
        /// there, so which one is called depends on the form the caller's date is in.
        /// </summary>
        Task<(string out_Prosnid, string out_Errorstring)> Rueckmelden1Async(DbContext context, string p_Prodid, string p_Datum, double p_Menge, string p_Snseriennummer, string p_Benid, int p_Autorueckmelden, string p_Errorstring, int p_Commit);

        Task<(string out_Prosnid, string out_Errorstring)> Rueckmelden2Async(DbContext context, string p_Prodid, DateTime p_Datum, double p_Menge, string p_Snseriennummer, string p_Benid, int p_Autorueckmelden, string p_Errorstring, int p_Commit);

        /// <summary>
        /// Unlike the other booking members, this one has no p_Autorueckmelden, and p_Lagerid comes
        /// after p_Commit, so positional callers must keep that order.
        /// </summary>
        Task<(string out_Prosnid, string out_Errorstring)> CreateeinbuchungAsync(DbContext context, string p_Prodid, DateTime p_Datum, double p_Menge, string p_Snseriennummer, string p_Benid, string p_Errorstring, int p_Commit, string p_Lagerid);

        Task<(string out_Prosnid, string out_Errorstring)> CreateausbuchungarbeitsvorgangAsync(DbContext context, string p_Prodid, string p_Mitarbzeitvgid, DateTime p_Datum, double p_Menge, string p_Benid, int p_Autorueckmelden, string p_Errorstring, int p_Commit);

        Task<(string out_Tmpprodstusnkode, string out_Errorstring)> AddtempprodstusnAsync(DbContext context, string p_Firmaid, string p_Tmpprodstusnkode, string p_Prodstuid, string p_Snid, decimal p_Menge, string p_Benid, string p_Errorstring, int p_Commit, string p_Stplid, string p_Gegenstplid);

        Task DeltempprodstusnAsync(DbContext context, string p_Firmaid, string p_Tmpprodstusnkode);

        /// <summary>
        /// p_Updprodstumenge and p_Optionnum are nullable but have no defaults, so callers must
        /// still pass them, null included.
        /// </summary>
        Task<(string out_Prosnid, string out_Errorstring)> CreateausbuchungtempprodstusnAsync(DbContext context, string p_Firmaid, string p_Tmpprodstusnkode, decimal p_Buchungstyp, string p_Prodid, string p_Lagerid, DateTime p_Datum, string p_Benid, string p_Errorstring, int p_Commit, int? p_Updprodstumenge, decimal? p_Optionnum);

        Task<string> ProduktionerledigenAsync(DbContext context, string p_Prodid, string p_Sprid, decimal? p_Commit);

        /// <summary>
        /// These three lookups return decimal?, so callers must handle a null result.
        /// </summary>
        Task<decimal?> GetstellplaetzesortierungAsync(DbContext context, string p_Firmaid);

        Task<decimal?> GetstplsortierungAsync(DbContext context, string p_Stplentnahme, DateTime p_Stplsumeingangsdatum);

        Task<decimal?> GetstplentnahmeAsync(DbContext context, string p_Artid);

    }
}
