/*
 * Exposes three routines of the Oracle package "PackVerkauflfs4" as async C# methods. Each method
 * gets a call object from PackageCall, adds typed Oracle parameters, awaits ExecuteAsync and hands
 * one string result back through AsNullableString. Callers pass the DbContext the call runs on.
 * The only state the class keeps is the injected user resolver.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Package for PACK_VERKAUFLFS4 (Declaration of procedures)
/// </summary>
public class PackVerkauflfs4 : IPackVerkauflfs4
{
    /// <summary>
    /// Used by every call to look up the current user ID from the DbContext that the caller
    /// supplies.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackVerkauflfs4(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Builds a new call object for each invocation, so no parameters carry over from one call to
    /// the next. It fixes the package name and attaches the user ID resolved for this context.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("PackVerkauflfs4", name, context, _CurrentUserResolverService.GetUserID(context));
    }

    public async Task<string?> Createlager4packinglistAsync(
        DbContext context, 
        string p_Vklfsid, 
        decimal p_Usekollonummern, 
        decimal p_Checkverfuegbarkeit, 
        string p_Gegendepotid, 
        string p_Gegenstplid)
    {
        // The routine is called as a function. Its VarChar return value, bound here, is what the
        // method returns as an error text.
        await PackageCall("Createlager4packinglist", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var LiError)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Usekollonummern", Devart.Data.Oracle.OracleDbType.Number, p_Usekollonummern)
            .AddInParam("p_Checkverfuegbarkeit", Devart.Data.Oracle.OracleDbType.Number, p_Checkverfuegbarkeit)
            .AddInParam("p_Gegendepotid", Devart.Data.Oracle.OracleDbType.Char, p_Gegendepotid)
            .AddInParam("p_Gegenstplid", Devart.Data.Oracle.OracleDbType.Char, p_Gegenstplid)
            .ExecuteAsync();

        return LiError.AsNullableString();
    }

    public async Task<string?> DissolvevklfsanddeletelagerAsync(
        DbContext context, 
        string p_Dokid, 
        string p_Dissolvedate, 
        string p_Dissolvenumber, 
        string p_Dissolvereason, 
        decimal p_Commit)
    {
        // Unlike the other two routines, this one reports its error through the out parameter
        // "p_Error" rather than through a return value.
        await PackageCall("Dissolvevklfsanddeletelager", context)
            .AddInParam("p_Dokid", Devart.Data.Oracle.OracleDbType.Char, p_Dokid)
            .AddInParam("p_Dissolvedate", Devart.Data.Oracle.OracleDbType.Char, p_Dissolvedate)
            .AddInParam("p_Dissolvenumber", Devart.Data.Oracle.OracleDbType.Char, p_Dissolvenumber)
            .AddInParam("p_Dissolvereason", Devart.Data.Oracle.OracleDbType.VarChar, p_Dissolvereason)
            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
            .AddOutParam("p_Error", Devart.Data.Oracle.OracleDbType.VarChar, out var LsError)
            .ExecuteAsync();

        return LsError.AsNullableString();
    }

    public async Task<string?> GetdepotstellpatzAsync(
        DbContext context, 
        decimal p_Fakschablagerbewegung, 
        string p_Id, 
        string p_Umbuchungid)
    {
        // Called as a function whose Char return value is the method's result.
        await PackageCall("Getdepotstellpatz", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out var LreturnValue)
            .AddInParam("p_Fakschablagerbewegung", Devart.Data.Oracle.OracleDbType.Number, p_Fakschablagerbewegung)
            .AddInParam("p_Id", Devart.Data.Oracle.OracleDbType.Char, p_Id)
            .AddInParam("p_Umbuchungid", Devart.Data.Oracle.OracleDbType.Char, p_Umbuchungid)
            .ExecuteAsync();

        return LreturnValue.AsNullableString();
    }
 
}
