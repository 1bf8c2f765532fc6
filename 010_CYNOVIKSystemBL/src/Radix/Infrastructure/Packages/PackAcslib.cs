/*
 * Wraps procedures and functions of the Oracle package PackAcslib as async C# methods. Each method
 * gets a call object from PackageCall, chains typed parameters onto it and awaits ExecuteAsync.
 * Only after that await does it read the out or return handles and convert them to nullable .NET
 * values. Every method needs a DbContext from the caller, which is passed through to the call
 * together with the ID of the current user.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Packages;

/// <summary>
/// Holds no state of its own apart from the user resolver, so one instance can serve calls on
/// different DbContext objects.
/// </summary>
public class PackAcslib : IPackAcslib
{
    /// <summary>
    /// Set once in the constructor and read on every call to find the current user's ID for the
    /// given context.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackAcslib(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Builds the call for procedure or function name inside the package PackAcslib, so no method
    /// repeats the package name. The user ID is resolved anew from the passed context on each call
    /// and is not cached.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("PackAcslib", name, context, _CurrentUserResolverService.GetUserID(context));
    }

    /// <summary>
    /// Sends p_Uebertragin in, but the first tuple element comes from the separate out parameter
    /// p_Uebertragout. The three VarChar inputs are given sizes 3, 80 and 30, while p_Defaultwert
    /// has no size set.
    /// </summary>
    public async Task<(int? p_Uebertrag, string? p_Wert)> EinstellungengetstringAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, decimal p_Searchinfirma000whennotfound, int p_Uebertragin, string p_Defaultwert)
    {
        var resultTask = PackageCall("Einstellungengetstring", context)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
            .AddInParam("p_Einstsection", OracleDbType.VarChar, 80, p_Einstsection)
            .AddInParam("p_Einstlabel", OracleDbType.VarChar, 30, p_Einstlabel)
            .AddInParam("p_Searchinfirma000whennotfound", OracleDbType.Number, p_Searchinfirma000whennotfound)
            .AddInParam("p_Uebertragin", OracleDbType.Number, p_Uebertragin)
            .AddInParam("p_Defaultwert", OracleDbType.NVarChar, p_Defaultwert)
            .AddOutParam("p_Uebertragout", OracleDbType.Number, out var pUebertragout)
            .AddOutParam("p_Wert", OracleDbType.NVarChar, out var pWert)
            .ExecuteAsync();
        // The out handles pUebertragout and pWert are only read after this await.
        await resultTask;

        // Both outputs are converted to nullable types, so the caller must handle a null in either
        // tuple element.
        int? Result1 = pUebertragout.AsNullableInt();
        string? Result2 = pWert.AsNullableString();

        return (Result1, Result2);
    }

    /// <summary>
    /// The nullable bool p_Einstdefiniert is passed with the Number type, and the procedure gives
    /// nothing back.
    /// </summary>
    public async Task EinstellungenwritestringAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, int p_Uebertrag, string p_Wert, bool? p_Einstdefiniert)
    {
        await PackageCall("Einstellungenwritestring", context)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
            .AddInParam("p_Einstsection", OracleDbType.VarChar, 80, p_Einstsection)
            .AddInParam("p_Einstlabel", OracleDbType.VarChar, 30, p_Einstlabel)
            .AddInParam("p_Uebertrag", OracleDbType.Number, p_Uebertrag)
            .AddInParam("p_Wert", OracleDbType.NVarChar, p_Wert)
            .AddInParam("p_Einstdefiniert", OracleDbType.Number, p_Einstdefiniert)

            .ExecuteAsync();
    }

    /// <summary>
    /// A parameterless function call whose single return parameter is converted to a nullable
    /// string. The Get methods that follow down to Getsprid work the same way except for the
    /// function name and the Oracle type.
    /// </summary>
    public async Task<string?> GetbengrpidAsync(DbContext context)
    {
        var resultTask = PackageCall("Getbengrpid", context)
            .AddReturnParam(OracleDbType.VarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    public async Task<string?> GetbenidAsync(DbContext context)
    {
        var resultTask = PackageCall("Getbenid", context)
            .AddReturnParam(OracleDbType.VarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    public async Task<string?> GetcompanyidAsync(DbContext context)
    {
        var resultTask = PackageCall("Getcompanyid", context)
            .AddReturnParam(OracleDbType.VarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    /// <summary>
    /// Differs from the neighbouring getters only in reading the return value as NVarChar instead
    /// of VarChar.
    /// </summary>
    public async Task<string?> GetcomputernameAsync(DbContext context)
    {
        var resultTask = PackageCall("Getcomputername", context)
            .AddReturnParam(OracleDbType.NVarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    /// <summary>
    /// The return parameter is added before the inputs, as in every function call here. p_Default
    /// is the only input on this method with an explicit size, 4000.
    /// </summary>
    public async Task<string?> GeteinstellungendataAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, string p_Default)
    {
        var resultTask = PackageCall("Geteinstellungendata", context)
            .AddReturnParam(OracleDbType.NVarChar, out var result)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
            .AddInParam("p_Einstsection", OracleDbType.VarChar, 80, p_Einstsection)
            .AddInParam("p_Einstlabel", OracleDbType.VarChar, 30, p_Einstlabel)
            .AddInParam("p_Default", OracleDbType.NVarChar, 4000, p_Default)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    /// <summary>
    /// Adds p_Range with size 30 next to the usual settings keys and returns the function's Number
    /// result as a nullable decimal.
    /// </summary>
    public async Task<decimal?> GeteinstellungennumberAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, string p_Range, decimal p_Default)
    {
        var resultTask = PackageCall("Geteinstellungennumber", context)
            .AddReturnParam(OracleDbType.Number, out var result)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
            .AddInParam("p_Einstsection", OracleDbType.VarChar, 80, p_Einstsection)
            .AddInParam("p_Einstlabel", OracleDbType.VarChar, 30, p_Einstlabel)
            .AddInParam("p_Range", OracleDbType.VarChar, 30, p_Range)
            .AddInParam("p_Default", OracleDbType.Number, p_Default)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableDecimal();
    }

    /// <summary>
    /// Same parameter order as the number variant. p_Default here is NVarChar with no size given.
    /// </summary>
    public async Task<string?> GeteinstellungenstringAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, string p_Range, string p_Default)
    {
        var resultTask = PackageCall("Geteinstellungenstring", context)
            .AddReturnParam(OracleDbType.NVarChar, out var result)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
            .AddInParam("p_Einstsection", OracleDbType.VarChar, 80, p_Einstsection)
            .AddInParam("p_Einstlabel", OracleDbType.VarChar, 30, p_Einstlabel)
            .AddInParam("p_Range", OracleDbType.VarChar, 30, p_Range)
            .AddInParam("p_Default", OracleDbType.NVarChar, p_Default)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    public async Task<string?> GetioskundenkodeAsync(DbContext context)
    {
        var resultTask = PackageCall("Getioskundenkode", context)
            .AddReturnParam(OracleDbType.VarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    /// <summary>
    /// Mixes a return value, an out parameter and inputs in one call. The first tuple element is
    /// the function's return value. The element named p_Startwith is filled from the out parameter
    /// p_Value, not from the p_Startwith input. That input is nullable and is added after p_Value.
    /// </summary>
    public async Task<(decimal? p_Nextval, decimal? p_Startwith)> GetnextvalAsync(DbContext context, string p_Sequence, decimal? p_Startwith)
    {
        var resultTask = PackageCall("Getnextval", context)
            .AddReturnParam(OracleDbType.Number, out var result)
            .AddInParam("p_Sequence", OracleDbType.NVarChar, p_Sequence)
            .AddOutParam("p_Value", OracleDbType.Number, out var pValue)
            .AddInParam("p_Startwith", OracleDbType.Number, p_Startwith)
            .ExecuteAsync();
        await resultTask;

        // Both conversions run after the await, when the call has finished.
        decimal? Result1 = result.AsNullableDecimal();
        decimal? Result2 = pValue.AsNullableDecimal();

        return (Result1, Result2);
    }


    public async Task<string?> GetsequenceidAsync(DbContext context)
    {
        var resultTask = PackageCall("Getsequenceid", context)
            .AddReturnParam(OracleDbType.VarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    public async Task<string?> GetspridAsync(DbContext context)
    {
        var resultTask = PackageCall("Getsprid", context)
            .AddReturnParam(OracleDbType.VarChar, out var result)
            .ExecuteAsync();
        await resultTask;

        return result.AsNullableString();
    }

    /// <summary>
    /// Every input is nullable and sent without a size. Nothing is read back from the call.
    /// </summary>
    public async Task SetadditionaluserinfoAsync(DbContext context, string? Pcomputername, string? Pbengrpid, string? Pioskundenkode)
    {
        await PackageCall("Setadditionaluserinfo", context)
            .AddInParam("Pcomputername", OracleDbType.NVarChar, Pcomputername)
            .AddInParam("Pbengrpid", OracleDbType.VarChar, Pbengrpid)
            .AddInParam("Pioskundenkode", OracleDbType.VarChar, Pioskundenkode)

            .ExecuteAsync();
    }
}
