/*
 * Declares asynchronous text-conversion routines that run against the caller's DbContext and
 * return strings. Their settings are optional Decimal? values that default to null.
 */
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using Serilog;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackRtf
    {
        Task<string> ConvertrtfAsync(DbContext context, string p_Ctext, System.Decimal? p_Nuseunicode = default, System.Decimal? p_Nusedebug = default);
        Task<string> Gettext_NortfAsync(DbContext context, string p_Text, System.Decimal? p_Nzeilenumbruch = default, System.Decimal? p_Nmaximallength = default, System.Decimal? p_Debug = default);
        Task<string> Gettext_Nortf_PartAsync(DbContext context, string p_Text, System.Decimal? p_Nzeilenumbruch, System.Decimal? p_Nmaximallength, System.Decimal? p_Debug, System.Decimal? p_Part);
        /// <summary>
        /// Unlike Gettext_Nortf_PartAsync, this method takes no text argument, only the options and
        /// a part number. Setlob_Nortf_PartialAsync is the member here that accepts a part's text,
        /// Cpart, together with its number, Npart.
        /// </summary>
        Task<string> Gettext_Nortf_PartialAsync(DbContext context, System.Decimal? p_Nzeilenumbruch = default, System.Decimal? p_Nmaximallength = default, System.Decimal? p_Debug = default, System.Decimal? p_Part = default);
        Task Setlob_Nortf_PartialAsync(DbContext context, string Cpart, System.Decimal Npart);
        Task<string> UnicodeAsync(DbContext context, System.Decimal p_Ncode);
    }
}
