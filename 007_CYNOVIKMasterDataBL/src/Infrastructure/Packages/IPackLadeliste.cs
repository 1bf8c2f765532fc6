/*
 * Declares async members that take the caller's DbContext. A p_Vklfsid comes back from
 * CreateladfromaufAsync, CreatevklfsAsync or CreateladbewfromaufAsync, and callers pass it on to
 * the bew, copy, info and CheckrowAsync members. Error text comes back in a named tuple alongside
 * the id.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackLadeliste
    {
        /// <summary>
        /// The last three decimal? options and p_Modus are nullable but have no defaults, so
        /// callers must still pass all of them.
        /// </summary>
        Task<(string p_Vklfsid, string p_Errorstring)> CreateladfromaufAsync(DbContext context, string p_Firmaid, string p_Aufid, string p_Fakschabid, decimal? p_Modus, string p_Benid, string p_Errorstring, decimal? p_Ladsuchenundergaenzen, decimal? p_Ladelistennristaufnr, decimal? p_Provisionenkopieren);

        Task<(string p_Vklfsid, string p_Errorstring)> CreatevklfsAsync(DbContext context, string p_Aufid, string p_Fakschabid, string p_Benid, string p_Errorstring, decimal? p_Ladelistennristaufnr);

        Task<(string p_Vklfsid, string p_Errorstring)> CreateladbewfromaufAsync(DbContext context, string p_Firmaid, string p_Aufid, string p_Fakschabid, string p_Vklfsid, decimal? p_Modus, string p_Benid, string p_Errorstring, decimal? p_Ladelistennristaufnr);

        /// <summary>
        /// Returns a plain string with no error string, and takes p_Newmenge as a required decimal,
        /// whereas CreateladbewfromaufbewAsync takes a nullable p_Bewmenge.
        /// </summary>
        Task<string> CreatevklfsbewAsync(DbContext context, string p_Aufbewid, string p_Vklfsid, decimal p_Newmenge, decimal p_Vklfsbewladelisteohnelager, decimal? p_Bewposition);

        /// <summary>
        /// p_Direct_Called is bool?, so callers can pass null as well as true or false.
        /// </summary>
        Task<(string p_Vklfsbewid, string p_Errorstring)> CreateladbewfromaufbewAsync(DbContext context, string p_Firmaid, string p_Aufbewid, string p_Vklfsid, decimal? p_Bewmenge, bool? p_Direct_Called, decimal? p_Modus, decimal? p_Vklfsbewladelisteohnelager, string p_Benid, string p_Errorstring);

        Task CopyzusatzfelderAsync(DbContext context, string p_Aufid, string p_Vklfsid);

        Task AddtoprotokollAsync(DbContext context, string p_Text, string p_Firmaid, string p_Protbefehl);

        Task<string> InsertaufinfobewAsync(DbContext context, string p_Aufid, string p_Vklfsid);

        Task<string> GetstgrpidAsync(DbContext context, string p_Fakschabid, string p_Kunid, string p_Kunrechntraegerid);

        Task<string> GetmassidkollonummerAsync(DbContext context, string p_Kollonrid);

        Task<string> GetbuchschabidAsync(DbContext context, string p_Fakschabid, string p_Kunid, string p_Kunrechntraegerid);

        /// <summary>
        /// The result is named (transferId, error), unlike the p_-named tuples in the rest of this
        /// interface.
        /// </summary>
        Task<(string transferId, string error)> UmbuchenkollonummerAsync(DbContext context, string p_Firmaid, string p_Lagerschabid, string p_Kollonummer, string p_Stplid, string p_Benid, string p_Errorstring);

        /// <summary>
        /// Checks a header by p_Aufid, while CheckrowAsync takes a p_Aufbewid together with a
        /// p_Vklfsid; both return a single string.
        /// </summary>
        Task<string> CheckheaderAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Aufid, string p_Fakschabid, bool p_Checkpreis);

        Task<string> CheckrowAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Aufbewid, string p_Vklfsid);
    }
}
