/*
 * Declares the IPackBestellungen1 order-creation and update operations, each taking the caller's
 * DbContext. The create methods take error and warning strings by value and return them inside the
 * result tuple together with new ids.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackBestellungen1
    {
        /// <summary>
        /// p_Commit is int? here but int in variant 2, which also adds p_Massidvpk1 and names its
        /// tuple ResultID, ErrorMessage and Warning.
        /// </summary>
        Task<(string strbewid, string strError, string strWarning)> Createbestbew1Async(DbContext context, string p_Firmaid, string p_Bestid, string p_Artid, string p_Artmatrixid, decimal p_Mengevpk1, decimal p_Menge, int p_Lagerbewsuche, string p_Lagerbewid, string p_Benid, string p_Errorstring, string p_Warningstring, int? p_Commit);
        Task<(string ResultID, string ErrorMessage, string Warning)> Createbestbew2Async(DbContext context, string p_Firmaid, string p_Bestid, string p_Artid, string p_Artmatrixid, string p_Massidvpk1, decimal p_Mengevpk1, decimal p_Menge, int p_Lagerbewsuche, string p_Lagerbewid, string p_Benid, string p_Errorstring, string p_Warningstring, int p_Commit);
        /// <summary>
        /// Echoes many caller-supplied ids back in the returned tuple. A caller must read the final
        /// ids from the result, since the string arguments themselves cannot change.
        /// </summary>
        Task<(string strbesid, string p_Liefid, string p_Liefrechntraegerid, string p_Lzusadrid, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring)> CreatebestellungAsync(DbContext context, string p_Firmaid, string p_Bestregid, string p_Liefid, string p_Liefrechntraegerid, string p_Lzusadrid, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Ektransportid, DateTime p_Dokdatum, string p_Bestlfsnrkunde, string p_Depotid, string p_Gegendepotid, string p_Benid, string p_Errorstring, string p_Warningstring);
        /// <summary>
        /// Quantities are doubles while the price totals are decimals, and p_Typ is an int.
        /// </summary>
        Task Update_RbestbewAsync(DbContext context, string p_Firmaid, string p_Rbestbewid, int p_Bestbewerledigt, double p_Bestbewmenge, double p_Bestbewmengegeliefert, double p_Bestbewmengeladeliste, decimal p_Bestbewgesamtpreishw, decimal p_Bestbewgesamtpreisow, int p_Typ);
    }
}
