/*
 * Declares async members that take the caller's DbContext and have the same shape as the
 * Einkauflfs1 contract, keyed by p_Ekrecid, but with named tuple results. The Id returned by
 * CreateekrecAsync is what the bew and update members take as p_Ekrecid.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackEinkaufrec1
    {
        /// <summary>
        /// The tuple element names echo the parameter names, but C# tuple names only label
        /// positions, so the seven values still arrive in this order.
        /// </summary>
        Task<(string Id, string p_Liefid, string p_Liefrechntraegerid, string p_Lzusadrid, string p_Depotid, string p_Gegendepotid, string OperationResult)> CreateekrecAsync(DbContext context, string p_Firmaid, string p_Ekschabid, string p_Liefid, string p_Liefrechntraegerid, string p_Lzusadrid, string p_Ektransportid, DateTime p_Dokdatum, string p_Doknummer, string p_Depotid, string p_Gegendepotid, string p_Benid, string p_Errorstring);

        /// <summary>
        /// Only this bew member takes a nullable p_Commit; Createekrecbew2Async needs an int.
        /// </summary>
        Task<(string p_Ekrecvk1bewid, string p_Errorstring)> Createekrecbew1Async(DbContext context, string p_Firmaid, string p_Ekrecid, string p_Artid, string p_Artmatrixid, decimal p_Mengevpk1, decimal p_Menge, string p_Benid, string p_Errorstring, int? p_Commit);

        Task UpdateekrecAsync(DbContext context, string p_Ekrecid);

        Task<(string p_Ekrecvk2bewid, string p_Errorstring)> Createekrecbew2Async(DbContext context, string p_Firmaid, string p_Ekrecid, string p_Artid, string p_Artmatrixid, string p_Seriennummer, decimal p_Mengevpk1, decimal p_Menge, string p_Depotid, string p_Stplid, string p_Benid, string p_Errorstring, int p_Commit);
    }
}
