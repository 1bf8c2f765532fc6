/*
 * Calls the routines of the Oracle package "PackRegisternummern", one method per routine, through
 * the EfCoreOraclePackageCall builder. Each method builds a new call bound to the package, the
 * routine name, the DbContext and the current user's ID. It then adds the return, in, out and
 * in-out parameters, awaits ExecuteAsync and converts the captured values to nullable .NET types.
 * Some methods hand back a lock handle read from a "p_Lockhandle" parameter, and others
 * (Setregnumnumber, Setregnumnummer, the Update and Unlock methods) take a handle as input, so a
 * caller can pass it from one call to the next. The class keeps no state between calls except the
 * injected resolver.
 */
#pragma warning disable

/// <summary> Generated from packSpecification>PackRegisternummern/packBody by hOOMan
/// EF Core Regisisternummern package manager class. </summary>
using System.Threading.Tasks;

using Devart.Data.Oracle;

using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages {
/// <summary>
/// Nothing about a call is stored on the instance; the DbContext comes in with each call, so one
/// instance can serve calls on different contexts.
/// </summary>
public class PackRegisternummern : IPackRegisternummern
{
  /// <summary>
  /// Used on every call to look up the user ID that is attached to the package call.
  /// </summary>
  protected readonly ICurrentUserResolverService _CurrentUserResolverService;

  public PackRegisternummern(ICurrentUserResolverService currentUserResolverService)
  {
    _CurrentUserResolverService = currentUserResolverService;
  }

  /// <summary>
  /// A fresh call object is built for each invocation, with the user ID resolved from the same
  /// context that runs the call. The package name is fixed here, so each routine name passed in
  /// must exist in that package.
  /// </summary>
  private EfCoreOraclePackageCall PackageCall(string name, DbContext context) =>
    new EfCoreOraclePackageCall("PackRegisternummern", name, context, _CurrentUserResolverService.GetUserID(context));

  /// <summary>
  /// Function wrapper. The Char inputs are declared with sizes 3, 14 and 8, and the Char return
  /// value comes back as null when the routine returns null.
  /// </summary>
  public async Task<string?> GetjahrAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr)
  {
    // The return parameter is registered before the inputs, as in every function wrapper here; the
    // procedure wrappers (Locknummer1, Setregnumnumber, Setregnumnummer, Unlocknummer1,
    // Updatenummer1) register none.
    await PackageCall("Getjahr", context)
    .AddReturnParam(OracleDbType.Char, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).ExecuteAsync();
    return ret.AsNullableString();
  }

  /// <summary>
  /// Returns three values: the function result, the lock handle from the out parameter and the
  /// error string. The error string is in-out, so a null input is allowed and the routine's written
  /// value replaces it.
  /// </summary>
  public async Task<(decimal? nummer, string? p_Lockhandle, string? errormessage)> GetnaechstenummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string? p_Errorstring)
  {
    await PackageCall("Getnaechstenummer", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).AddOutParam("p_Lockhandle", OracleDbType.VarChar, out var p_Lockhandle).AddInOutParam(nameof(p_Errorstring), OracleDbType.VarChar, p_Errorstring, out var p_Errorstring_out).ExecuteAsync();
    return (ret.AsNullableDecimal(),
    p_Lockhandle.AsNullableString(),
    p_Errorstring_out.AsNullableString())
    ;
  }

  /// <summary>
  /// Unlike Getnaechstenummer, the Char inputs carry no size, and p_Release_On_Commit is also sent
  /// as a Number. The tuple's second element receives the value of the p_Lockhandle out parameter.
  /// </summary>
  public async Task<(decimal? returnValue, string? p_Nextregnumber, string? p_Errorstring)> GetnextnumberAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, decimal p_Release_On_Commit, string? p_Errorstring)
  {
    await PackageCall("Getnextnumber", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, p_Jahr).AddInParam(nameof(p_Release_On_Commit), OracleDbType.Number, p_Release_On_Commit).AddOutParam("p_Lockhandle", OracleDbType.VarChar, out var p_Lockhandle).AddInOutParam(nameof(p_Errorstring), OracleDbType.VarChar, p_Errorstring, out var p_Errorstring_out).ExecuteAsync();
    return (ret.AsNullableDecimal(),
    p_Lockhandle.AsNullableString(),
    p_Errorstring_out.AsNullableString())
    ;
  }

  /// <summary>
  /// Same parameter shape as Getjahr, but the return is a Number converted to decimal?.
  /// </summary>
  public async Task<decimal?> GetregnumnummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr)
  {
    await PackageCall("Getregnumnummer", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).ExecuteAsync();
    return ret.AsNullableDecimal();
  }

  /// <summary>
  /// Same shape as GetregnumnummerAsync; only the routine name differs.
  /// </summary>
  public async Task<decimal?> GetsequencenumAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr)
  {
    await PackageCall("Getsequencenum", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).ExecuteAsync();
    return ret.AsNullableDecimal();
  }

  /// <summary>
  /// Procedure wrapper with no return value. Both results come from out parameters, and the tuple
  /// puts the handle first and the number second, the reverse of LocknummerAsync.
  /// </summary>
  public async Task<(string? Lockhandle, decimal? returnValue)> Locknummer1Async(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr)
  {
    await PackageCall("Locknummer1", context)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).AddOutParam("p_Lockhandle", OracleDbType.VarChar, out var p_Lockhandle).AddOutParam("p_Nummer", OracleDbType.Number, out var p_Nummer).ExecuteAsync();
    return (p_Lockhandle.AsNullableString(),
    p_Nummer.AsNullableDecimal())
    ;
  }

  /// <summary>
  /// Function form of the lock call. The return value comes first in the tuple and the handle comes
  /// from the p_Lockhandle out parameter.
  /// </summary>
  public async Task<(decimal? returnValue, string? Lockhandle)> LocknummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr)
  {
    await PackageCall("Locknummer", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).AddOutParam("p_Lockhandle", OracleDbType.VarChar, out var p_Lockhandle).ExecuteAsync();
    return (ret.AsNullableDecimal(),
    p_Lockhandle.AsNullableString())
    ;
  }

  /// <summary>
  /// Procedure wrapper. The result is the value p_Naechstenummer holds after execution, since it is
  /// sent as in-out. For example, an input of 5 comes back as whatever the routine wrote, or as
  /// null. The Char inputs carry no size.
  /// </summary>
  public async Task<decimal?> SetregnumnumberAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, string p_Lockhandle, decimal p_Naechstenummer, decimal p_Regnummerart, decimal p_Release_On_Commit)
  {
    await PackageCall("Setregnumnumber", context)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, p_Jahr).AddInParam(nameof(p_Dokid), OracleDbType.Char, p_Dokid).AddInParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle).AddInOutParam(nameof(p_Naechstenummer), OracleDbType.Number, p_Naechstenummer, out var p_Naechstenummer_out).AddInParam(nameof(p_Regnummerart), OracleDbType.Number, p_Regnummerart).AddInParam(nameof(p_Release_On_Commit), OracleDbType.Number, p_Release_On_Commit).ExecuteAsync();
    return p_Naechstenummer_out.AsNullableDecimal();
  }

  /// <summary>
  /// Long-typed variant without p_Release_On_Commit. The Char inputs are sized (p_Dokid at 14), and
  /// the in-out number is read back with AsNullableLong.
  /// </summary>
  public async Task<long?> SetregnumnummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, string p_Lockhandle, long p_Naechstenummer, long p_Regnummerart)
  {
    await PackageCall("Setregnumnummer", context)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).AddInParam(nameof(p_Dokid), OracleDbType.Char, 14, p_Dokid).AddInParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle).AddInOutParam(nameof(p_Naechstenummer), OracleDbType.Number, p_Naechstenummer, out var p_Naechstenummer_out).AddInParam(nameof(p_Regnummerart), OracleDbType.Number, p_Regnummerart).ExecuteAsync();
    return p_Naechstenummer_out.AsNullableLong();
  }

  /// <summary>
  /// Releases by handle alone. The numeric result is the function's return value.
  /// </summary>
  public async Task<decimal?> UnlocknummerAsync(DbContext context, string p_Lockhandle)
  {
    await PackageCall("Unlocknummer", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle).ExecuteAsync();
    return ret.AsNullableDecimal();
  }

  /// <summary>
  /// Procedure form of the unlock. The number is read from the p_Nummer out parameter instead of a
  /// return value.
  /// </summary>
  public async Task<decimal?> Unlocknummer1Async(DbContext context, string p_Lockhandle)
  {
    await PackageCall("Unlocknummer1", context)
    .AddInParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle).AddOutParam("p_Nummer", OracleDbType.Number, out var p_Nummer).ExecuteAsync();
    return p_Nummer.AsNullableDecimal();
  }

  /// <summary>
  /// Sends the handle as in-out, so the tuple's Nextregnumber element is the p_Lockhandle value
  /// after the call. The Errorstring element is the updated error string. The Char inputs carry no
  /// size.
  /// </summary>
  public async Task<(decimal? returnValue, string? Nextregnumber, string? Errorstring)> UpdatenumberAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, decimal p_Release_On_Commit, string p_Dokid, decimal p_Naechstenummer, string? p_Lockhandle, string? p_Errorstring)
  {
    await PackageCall("Updatenumber", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, p_Jahr).AddInParam(nameof(p_Release_On_Commit), OracleDbType.Number, p_Release_On_Commit).AddInParam(nameof(p_Dokid), OracleDbType.Char, p_Dokid).AddInParam(nameof(p_Naechstenummer), OracleDbType.Number, p_Naechstenummer).AddInOutParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle, out var p_Lockhandle_out).AddInOutParam(nameof(p_Errorstring), OracleDbType.VarChar, p_Errorstring, out var p_Errorstring_out).ExecuteAsync();
    return (ret.AsNullableDecimal(),
    p_Lockhandle_out.AsNullableString(),
    p_Errorstring_out.AsNullableString())
    ;
  }

  /// <summary>
  /// Sized-Char variant without an error-string parameter. The tuple element named p_Errorstring is
  /// filled from the in-out p_Lockhandle value.
  /// </summary>
  public async Task<(decimal? returnValue, string? p_Errorstring)> UpdatenummerAsync(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, long p_Naechstenummer, string? p_Lockhandle)
  {
    await PackageCall("Updatenummer", context)
    .AddReturnParam(OracleDbType.Number, out var ret)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).AddInParam(nameof(p_Dokid), OracleDbType.Char, 14, p_Dokid).AddInParam(nameof(p_Naechstenummer), OracleDbType.Number, p_Naechstenummer).AddInOutParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle, out var p_Lockhandle_out).ExecuteAsync();
    return (ret.AsNullableDecimal(),
    p_Lockhandle_out.AsNullableString())
    ;
  }

  /// <summary>
  /// Procedure form of UpdatenummerAsync. It returns the in-out handle first and the p_Nummer out
  /// value second, and it requires a non-null handle argument.
  /// </summary>
  public async Task<(string? p_Errorstring, decimal? returnValue)> Updatenummer1Async(DbContext context, string p_Firmaid, string p_Regid, string p_Jahr, string p_Dokid, long p_Naechstenummer, string p_Lockhandle)
  {
    await PackageCall("Updatenummer1", context)
    .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid).AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid).AddInParam(nameof(p_Jahr), OracleDbType.Char, 8, p_Jahr).AddInParam(nameof(p_Dokid), OracleDbType.Char, 14, p_Dokid).AddInParam(nameof(p_Naechstenummer), OracleDbType.Number, p_Naechstenummer).AddInOutParam(nameof(p_Lockhandle), OracleDbType.VarChar, p_Lockhandle, out var p_Lockhandle_out).AddOutParam("p_Nummer", OracleDbType.Number, out var p_Nummer).ExecuteAsync();
    return (p_Lockhandle_out.AsNullableString(),
    p_Nummer.AsNullableDecimal())
    ;
  }}
}
