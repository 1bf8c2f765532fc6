/*
 * Declares async members that take the caller's DbContext, most keyed by p_Firmaid and a
 * p_Eklfsid. CreateeklfsAsync returns a tuple, and callers pass one of its strings, as p_Eklfsid,
 * to the bew, update and text members.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackEinkauflfs1
    {
        /// <summary>
        /// The seven-string tuple has no element names, so callers can only tell its values apart
        /// by position.
        /// </summary>
        Task<(string, string, string, string, string, string, string)> CreateeklfsAsync(DbContext context, string p_Firmaid, string p_Ekschabid, string p_Liefid, string p_Liefrechntraegerid, string p_Lzusadrid, string p_Ektransportid, DateTime p_Dokdatum, string p_Doknummer, string p_Depotid, string p_Gegendepotid, string p_Benid, string p_Errorstring);

        /// <summary>
        /// Here p_Commit is int?, while Createeklfsbew2Async takes a plain int, so only this
        /// overload accepts null.
        /// </summary>
        Task<(string, string)> Createeklfsbew1Async(DbContext context, string p_Firmaid, string p_Eklfsid, string p_Artid, string p_Artmatrixid, decimal p_Mengevpk1, decimal p_Menge, string p_Benid, string p_Errorstring, int? p_Commit);

        Task UpdateeklfsAsync(DbContext context, string p_Eklfsid);

        Task<(string, string)> Createeklfsbew2Async(DbContext context, string p_Firmaid, string p_Eklfsid, string p_Artid, string p_Artmatrixid, string p_Seriennummer, decimal p_Mengevpk1, decimal p_Menge, string p_Depotid, string p_Stplid, string p_Benid, string p_Errorstring, int p_Commit);

        Task SnbeiekmitaufverknuepfenAsync(DbContext context, string p_Firmaid, string p_Dokid);

        /// <summary>
        /// Both flags are decimal?, unlike the int commit flags elsewhere in this interface.
        /// </summary>
        Task OpenclosetextbewAsync(DbContext context, string p_Eklfsid, decimal? p_Openclose, decimal? p_Commit);
    }
}
