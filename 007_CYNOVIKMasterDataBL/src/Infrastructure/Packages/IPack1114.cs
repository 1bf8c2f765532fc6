using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Each method runs one routine of a database package through the given DbContext. Tuple
    /// returns carry the function Result first, followed by the values of output parameters.
    /// p_Commit is passed through as a nullable int.
    /// </summary>
    public interface IPack1114
    {
        Task<string> AutorueckmeldunterproduktionAsync(DbContext context, string p_Prodid, decimal p_Menge, string p_Benid, int? p_Commit);

        Task<decimal?> BriefkastenauswertungAsync(DbContext context, string p_Artid, string p_Depotid, DateTime? p_Bezugsdatum);

        Task<decimal?> CheckprodstellplatzmengeAsync(DbContext context, string p_Firmaid, string p_Arbschid, decimal p_Menge);

        Task<string> Checkprodstellplatzmenge_CAsync(DbContext context, string p_Firmaid, string p_Arbschid, decimal p_Menge);

        Task<decimal?> CheckstellplatzAsync(DbContext context, string p_Artid, string p_Snid, string p_Stplid);

        /// <summary>
        /// P_Errorstring in the result is the output value of the parameter with the same name.
        /// </summary>
        Task<(string Result, string P_Errorstring)> CreatelagerbuchungausgangAsync(DbContext context, string p_Firmaid, string p_Arbschid, DateTime p_Dokdatum, string p_Korrekturlagerschabid, decimal p_Menge, string p_Benid, string p_Errorstring, int? p_Commit);

        /// <summary>
        /// The returned P_Errorstring is the output of p_Errorstring.
        /// </summary>
        Task<(string Result, string P_Errorstring)> CreatelagerbuchungeingangAsync(DbContext context, string p_Firmaid, string p_Arbschid, DateTime p_Dokdatum, decimal p_Menge, string p_Stplid, string p_Snseriennummer, string p_Benid, string p_Errorstring, int? p_Commit);

        /// <summary>
        /// The returned P_Errorstring is the output of p_Errorstring, in the same way as
        /// CreatelagerbuchungeingangAsync.
        /// </summary>
        Task<(string Result, string P_Errorstring)> CreateupdatelagerumbuchungAsync(DbContext context, string p_Firmaid, string p_Arbschid, string p_Prodstuid, string p_Lagerid, string p_Lagerschabid, DateTime p_Dokdatum, string p_Artid, string p_Snid, decimal p_Menge, string p_Massid, string p_Stplid, string p_Gegenstplid, string p_Benid, string p_Errorstring, int? p_Commit);

        Task DeletelagerbuchungAsync(DbContext context, string p_Lagerid);

        Task DeletelagerbuchungeingangAsync(DbContext context, string p_Lagerid);

        Task<decimal?> ExistartklaAsync(DbContext context, string p_Artid, string p_Kladefid, string p_Firstklakode);

        Task ExportprosesabschlusslagerAsync(DbContext context, string p_Prodid, string p_Stuid, string p_Firmaid, decimal p_Prodnummer, decimal p_Prodmenge);

        /// <summary>
        /// The serial ids, serial numbers and the error text come back as output parameters
        /// alongside Result. The values passed in for them are their input side.
        /// </summary>
        Task<(string Result, string P_Snids, string P_Snnummern, string P_Errorstring)> GetsnfromarbeitsscheinAsync(DbContext context, string p_Firmaid, string p_Arbschid, decimal p_Menge, string p_Benid, string p_Snids, string p_Snnummern, string p_Errorstring);

    }
}
