/*
 * Declares text and keyword operations against an Entity Framework Core DbContext supplied by the
 * caller on every call. Apart from CreatestichwoerterAsync and UpdatestichwortanzahlAsync, every
 * member returns its result as a string.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System.Linq;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackStichwoerter
    {
        Task<string> ConvertstichwortAsync(DbContext context, string p_Wort);
        /// <summary>
        /// Its signature is identical to ConvertstichwortAsync, so a call site can switch between
        /// the two without changing its arguments.
        /// </summary>
        Task<string> Convertstichwort_WsAsync(DbContext context, string p_Wort);
        Task CreatestichwoerterAsync(DbContext context, string p_Firmaid, string p_Adrid, string p_Wort, decimal? p_Commit);
        Task<string> EliminateemailsAsync(DbContext context, string p_String);
        Task<string> EliminatetelefonAsync(DbContext context, string p_String);
        /// <summary>
        /// The three Getadrstichwort members all take the same p_Adrid and p_Defaultadrstichwort
        /// pair.
        /// </summary>
        Task<string> GetadrstichwortcompleteAsync(DbContext context, string p_Adrid, string p_Defaultadrstichwort);
        Task<string> GetadrstichwortemailsAsync(DbContext context, string p_Adrid, string p_Defaultadrstichwort);
        Task<string> GetadrstichworttelefonAsync(DbContext context, string p_Adrid, string p_Defaultadrstichwort);
        Task<string> GetemailsfromstringAsync(DbContext context, string p_String);
        /// <summary>
        /// Get terms from Master Data (Wordpool) using given search string<br />variable of suggestible kind of finding on stichwort
        /// </summary>
        Task<string> GetstichwortwherestringAsync(DbContext context, string p_Firmaid, string p_Wort, string p_Hints);
        Task<string> GetstichwortwherestringartikelAsync(DbContext context, string p_Firmaid, string p_Wort);
        Task<string> GettelefonfromstringAsync(DbContext context, string p_String);
        Task<string> SearchstichwortadridsAsync(DbContext context, string p_Firmaid, string p_Wort, string p_Table_Alias);
        /// <summary>
        /// func to split the string into seperate results remove specific unwanted terms
        /// </summary>
        Task<string> SplitclearstichwortAsync(DbContext context, string p_Wort, decimal? p_Mode, decimal? p_Skipsplit);
        /// <summary>
        /// Unlike SplitclearstichwortAsync, it takes no p_Mode or p_Skipsplit, which are nullable
        /// decimals there.
        /// </summary>
        Task<string> SplittextAsync(DbContext context, string p_Wort);
        Task UpdatestichwortanzahlAsync(DbContext context, string p_Adrid);
    }
}
