/*
 * Wraps calls to routines of the Oracle package PackEinkaufrec1 that create a record, add movement
 * lines to it and update it. Each method gets an EfCoreOraclePackageCall from PackageCall, which
 * pairs the package name with the routine name, the caller's DbContext and the user id resolved
 * from that context. Parameters are added in the order of the chained calls, the call is awaited,
 * and output values are then read from the OracleParameter objects handed back through the out
 * arguments. Results come back as tuples of nullable strings, and the class keeps no state between
 * calls besides the injected user resolver.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;
public class PackEinkaufrec1 : IPackEinkaufrec1
{
    /// <summary>
    /// Used only by PackageCall to obtain the user id that is passed with every package call.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;
    public PackEinkaufrec1(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }
    /// <summary>
    /// The user id is resolved from the given context on each call rather than once, so each call
    /// carries the user tied to the context it runs on.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("PackEinkaufrec1", name, context, _CurrentUserResolverService.GetUserID(context));
    }
    #region Interface
    /// <summary>
    /// Returns the routine's return value as Id, the five in-out identifiers as the routine leaves
    /// them, and the in-out error text as OperationResult, so a caller should check OperationResult
    /// rather than rely on an exception.
    /// </summary>
    public async Task<(string? Id, string? p_Liefid, string? p_Liefrechntraegerid, string? p_Lzusadrid, string? p_Depotid, string? p_Gegendepotid, string? OperationResult)> CreateekrecAsync(DbContext context, string p_Firmaid, string p_Ekschabid, string? p_Liefid, string? p_Liefrechntraegerid, string? p_Lzusadrid, string? p_Ektransportid, DateTime p_Dokdatum, string p_Doknummer, string? p_Depotid, string? p_Gegendepotid, string p_Benid, string? p_Errorstring)
    {
        OracleParameter p_Ekrecidparam;
        OracleParameter p_Liefidparam;
        OracleParameter p_Liefrechntraegeridparam;
        OracleParameter p_Lzusadridparam;
        OracleParameter p_Depotidparam;
        OracleParameter p_Gegendepotidparam;
        OracleParameter p_Errorstringparam;
        // The return parameter is added before the named parameters, and the in-out identifiers
        // are declared with size 14 while the error text is a Clob with no size.
        await PackageCall("Createekrec", context)
            .AddReturnParam(OracleDbType.VarChar, out p_Ekrecidparam)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Ekschabid", OracleDbType.VarChar, p_Ekschabid)
            .AddInOutParam("p_Liefid", OracleDbType.VarChar, 14, p_Liefid, out p_Liefidparam)
            .AddInOutParam("p_Liefrechntraegerid", OracleDbType.VarChar, 14, p_Liefrechntraegerid, out p_Liefrechntraegeridparam)
            .AddInOutParam("p_Lzusadrid", OracleDbType.VarChar, 14, p_Lzusadrid, out p_Lzusadridparam)
            .AddInParam("p_Ektransportid", OracleDbType.VarChar, p_Ektransportid)
            .AddInParam("p_Dokdatum", OracleDbType.TimeStamp, p_Dokdatum)
            .AddInParam("p_Doknummer", OracleDbType.VarChar, p_Doknummer)
            .AddInOutParam("p_Depotid", OracleDbType.VarChar, 14, p_Depotid, out p_Depotidparam)
            .AddInOutParam("p_Gegendepotid", OracleDbType.VarChar, 14, p_Gegendepotid, out p_Gegendepotidparam)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.Clob, p_Errorstring, out p_Errorstringparam)
            .ExecuteAsync();
        // Values are read only after ExecuteAsync has been awaited, because the return and in-out
        // parameters are filled by the database call.
        return (p_Ekrecidparam.AsNullableString(), p_Liefidparam.AsNullableString(), p_Liefrechntraegeridparam.AsNullableString(), p_Lzusadridparam.AsNullableString(), p_Depotidparam.AsNullableString(), p_Gegendepotidparam.AsNullableString(), p_Errorstringparam.AsNullableString());
    }
    /// <summary>
    /// The quantities arrive as decimal and p_Commit as a nullable int, but all three are sent with
    /// OracleDbType.Double.
    /// </summary>
    public async Task<(string? p_Ekrecvk1bewid, string? p_Errorstring)> Createekrecbew1Async(DbContext context, string p_Firmaid, string p_Ekrecid, string p_Artid, string p_Artmatrixid, decimal p_Mengevpk1, decimal p_Menge, string p_Benid, string? p_Errorstring, int? p_Commit)
    {
        OracleParameter p_Ekrecvk1bewidparam;
        OracleParameter p_Errorstringparam;
        // Uses the same routine name as Createekrecbew2Async; the two differ only in the parameter
        // set sent, and this one has no serial number, depot or stock place.
        await PackageCall("Createekrecbew", context)
            .AddReturnParam(OracleDbType.VarChar, out p_Ekrecvk1bewidparam)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Ekrecid", OracleDbType.VarChar, p_Ekrecid)
            .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
            .AddInParam("p_Mengevpk1", OracleDbType.Double, p_Mengevpk1)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.Clob, p_Errorstring, out p_Errorstringparam)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
        .ExecuteAsync();
        return (p_Ekrecvk1bewidparam.AsNullableString(), p_Errorstringparam.AsNullableString());
    }
    /// <summary>
    /// Unlike Createekrecbew1Async, p_Commit is not nullable here, and depot and stock place are
    /// sent along with a serial number.
    /// </summary>
    public async Task<(string? p_Ekrecvk2bewid, string? p_Errorstring)> Createekrecbew2Async(DbContext context, string p_Firmaid, string p_Ekrecid, string p_Artid, string p_Artmatrixid, string p_Seriennummer, decimal p_Mengevpk1, decimal p_Menge, string p_Depotid, string p_Stplid, string p_Benid, string? p_Errorstring, int p_Commit)
    {
        OracleParameter p_Ekrecvk2bewidparam;
        OracleParameter p_Errorstringparam;
        await PackageCall("Createekrecbew", context)
            .AddReturnParam(OracleDbType.VarChar, out p_Ekrecvk2bewidparam)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Ekrecid", OracleDbType.VarChar, p_Ekrecid)
            .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
            .AddInParam("p_Seriennummer", OracleDbType.VarChar, p_Seriennummer)
            .AddInParam("p_Mengevpk1", OracleDbType.Double, p_Mengevpk1)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
            .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.Clob, p_Errorstring, out p_Errorstringparam)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
        .ExecuteAsync();
        return (p_Ekrecvk2bewidparam.AsNullableString(), p_Errorstringparam.AsNullableString());
    }
    /// <summary>
    /// Sends only the record id; no output or return parameter is declared, so nothing comes back
    /// to the caller beyond completion of the task.
    /// </summary>
    public async Task UpdateekrecAsync(DbContext context, string p_Ekrecid)
    {
        await PackageCall("Updateekrec", context)
            .AddInParam("p_Ekrecid", OracleDbType.VarChar, p_Ekrecid)
        .ExecuteAsync();
    }
    #endregion
}
