/*
 * Declares asynchronous register-number routines keyed by firm id, register id and year, each
 * taking the caller's DbContext first. The lock methods hand back a lock handle string. The set,
 * update and unlock methods accept one as p_Lockhandle, so a handle obtained from a lock call can
 * be carried through to them.
 */
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using Serilog;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackRegisternummern
    {
        Task<string> GetjahrAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr);
        Task<(System.Decimal? nummer, string p_Lockhandle, string errormessage)> GetnaechstenummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Errorstring = default);
        Task<(System.Decimal? returnValue, string p_Nextregnumber, string p_Errorstring)> GetnextnumberAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, System.Decimal p_Release_On_Commit = default, string p_Errorstring = default);
        Task<System.Decimal?> GetregnumnummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr);
        Task<System.Decimal?> GetsequencenumAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr);
        Task<(System.Decimal? returnValue, string Lockhandle)> LocknummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr);
        /// <summary>
        /// Returns the same two values as LocknummerAsync, but in reversed tuple order with the
        /// handle first. Positional deconstruction must follow each method's own order, and
        /// Updatenummer1Async likewise puts p_Errorstring before returnValue.
        /// </summary>
        Task<(string Lockhandle, System.Decimal? returnValue)> Locknummer1Async(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr);
        Task<System.Decimal?> SetregnumnumberAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, string p_Lockhandle, System.Decimal p_Naechstenummer, System.Decimal p_Regnummerart, System.Decimal p_Release_On_Commit);
        /// <summary>
        /// This method works in long, while SetregnumnumberAsync above uses Decimal and adds
        /// p_Release_On_Commit. A Decimal number passed here needs an explicit conversion, which
        /// throws OverflowException if the value is outside the range of long.
        /// </summary>
        Task<long?> SetregnumnummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, string p_Lockhandle, long p_Naechstenummer, long p_Regnummerart);
        Task<System.Decimal?> UnlocknummerAsync(DbContext context, string p_Lockhandle);
        Task<System.Decimal?> Unlocknummer1Async(DbContext context, string p_Lockhandle);
        Task<(System.Decimal? returnValue, string Nextregnumber, string Errorstring)> UpdatenumberAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, System.Decimal p_Release_On_Commit, string p_Dokid, System.Decimal p_Naechstenummer, string p_Lockhandle = default, string p_Errorstring = default);
        Task<(System.Decimal? returnValue, string p_Errorstring)> UpdatenummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, long p_Naechstenummer, string p_Lockhandle = default);
        Task<(string p_Errorstring, System.Decimal? returnValue)> Updatenummer1Async(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, long p_Naechstenummer, string p_Lockhandle = default);
    }
}
