/*
 * Declares string-returning async members that all take the caller's DbContext. Apart from
 * ReversestringAsync and CodierAsync, each takes a single id and has a name ending in
 * GetchecksumAsync.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackCheck
    {
        Task<string> ReversestringAsync(DbContext context, string p_String);

        Task<string> CodierAsync(DbContext context, string p_String1, string p_String2, int p_Len);

        Task<string> Benutzergruppen_GetchecksumAsync(DbContext context, string p_Bengrpid);

        Task<string> Bengruppenprg_GetchecksumAsync(DbContext context, string p_Bengrpprgid);

        /// <summary>
        /// Takes the same p_Bengrpid as Benutzergruppen_GetchecksumAsync, but is a separate member,
        /// so the two must not be swapped.
        /// </summary>
        Task<string> Bengruppen_Prg_GetchecksumAsync(DbContext context, string p_Bengrpid);

        Task<string> Prgpunkte_GetchecksumAsync(DbContext context, string p_Prgpktid);

        Task<string> Prgmodule_GetchecksumAsync(DbContext context, string p_Prgmodid);

        Task<string> Prgmenue_GetchecksumAsync(DbContext context, string p_Prgmnuid);

        Task<string> Benutzer_GetchecksumAsync(DbContext context, string p_Benid);
    }
}
