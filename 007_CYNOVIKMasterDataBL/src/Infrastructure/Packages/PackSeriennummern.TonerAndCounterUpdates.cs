/*
 * Wraps stored procedures of one database package as async C# methods, each handing the caller's
 * DbContext to the shared PackageCall builder. Each method adds its parameters by name and Oracle
 * type in a fixed order and then awaits ExecuteAsync. The two Calctonerdaten methods bind three
 * in-out parameters, keep handles to them, and return the values the procedure leaves in them as a
 * tuple of nullable decimals. The remaining methods return nothing and only forward their
 * arguments.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackSeriennummern : IPackSeriennummern
{
    /// <summary>
    /// Calls Calctonerdaten with p_Berechnetonerstand and p_Datum in addition to the firm,
    /// serial-number and toner-type keys. The three counter arguments go in as starting values, and
    /// the returned tuple holds whatever the procedure writes back into them.
    /// </summary>
    public async Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten1Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Berechnetonerstand, DateTime p_Datum, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten)
    {
        // These handles are assigned through the out arguments of AddInOutParam while the call is
        // being built. That is why they need no initial value and can be read once execution has
        // finished.
        Devart.Data.Oracle.OracleParameter p_GesamtseitenParam;
        Devart.Data.Oracle.OracleParameter p_TonerstandParam;
        Devart.Data.Oracle.OracleParameter p_RestseitenParam;
            
        // ExecuteAsync is awaited before the return because the in-out parameters only carry the
        // procedure's results once the call has completed.
        await PackageCall("Calctonerdaten", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInParam("p_Berechnetonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Berechnetonerstand)
                                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                                .AddInOutParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Double, p_Gesamtseiten, out p_GesamtseitenParam)
                                .AddInOutParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Tonerstand, out p_TonerstandParam)
                                .AddInOutParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Double, p_Restseiten, out p_RestseitenParam)
                                .ExecuteAsync();
            
        // Each handle is converted with AsNullableDecimal. The tuple order of Gesamtseiten,
        // Tonerstand and Restseiten follows the order in which the parameters were added.
        return (p_GesamtseitenParam.AsNullableDecimal(), p_TonerstandParam.AsNullableDecimal(), p_RestseitenParam.AsNullableDecimal());
    }

    /// <summary>
    /// Calls the same Calctonerdaten procedure as Calctonerdaten1Async but binds neither
    /// p_Berechnetonerstand nor p_Datum, so it sends six parameters instead of eight. How the
    /// omitted values are handled is decided on the database side.
    /// </summary>
    public async Task<(decimal? p_Gesamtseiten, decimal? p_Tonerstand, decimal? p_Restseiten)> Calctonerdaten2Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Snid, decimal p_Sntonertyp, decimal p_Gesamtseiten, decimal p_Tonerstand, decimal p_Restseiten)
    {
        Devart.Data.Oracle.OracleParameter p_GesamtseitenParam;
        Devart.Data.Oracle.OracleParameter p_TonerstandParam;
        Devart.Data.Oracle.OracleParameter p_RestseitenParam;
            
        await PackageCall("Calctonerdaten", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snid)
                                .AddInParam("p_Sntonertyp", Devart.Data.Oracle.OracleDbType.Double, p_Sntonertyp)
                                .AddInOutParam("p_Gesamtseiten", Devart.Data.Oracle.OracleDbType.Double, p_Gesamtseiten, out p_GesamtseitenParam)
                                .AddInOutParam("p_Tonerstand", Devart.Data.Oracle.OracleDbType.Double, p_Tonerstand, out p_TonerstandParam)
                                .AddInOutParam("p_Restseiten", Devart.Data.Oracle.OracleDbType.Double, p_Restseiten, out p_RestseitenParam)
                                .ExecuteAsync();
            
        // Only the values read back from the three handles are returned; the input values of
        // p_Gesamtseiten, p_Tonerstand and p_Restseiten are not returned directly.
        return (p_GesamtseitenParam.AsNullableDecimal(), p_TonerstandParam.AsNullableDecimal(), p_RestseitenParam.AsNullableDecimal());
    }

    /// <summary>
    /// Ncommit is nullable and is forwarded unchanged with the Double Oracle type. Csnid is bound
    /// without an explicit size here.
    /// </summary>
    public async Task RecalctonerzukfaelligkeitAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, decimal? Ncommit)
    {
            
        await PackageCall("Recalctonerzukfaelligkeit", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Ncommit", Devart.Data.Oracle.OracleDbType.Double, Ncommit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Has the same call shape as RecalctonerzukfaelligkeitAsync plus p_Setupdatecnt, but names a
    /// separate procedure, Recalctonerzukfaelligkeitupcnt.
    /// </summary>
    public async Task RecalctonerzukfaelligkeitupcntAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, decimal? Ncommit, decimal? p_Setupdatecnt)
    {
            
        await PackageCall("Recalctonerzukfaelligkeitupcnt", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, Csnid)
                                .AddInParam("Ncommit", Devart.Data.Oracle.OracleDbType.Double, Ncommit)
                                .AddInParam("p_Setupdatecnt", Devart.Data.Oracle.OracleDbType.Double, p_Setupdatecnt)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// p_Commit is an int? in C# but is bound with the Double Oracle type, like every other numeric
    /// argument in this file.
    /// </summary>
    public async Task Sync_Snauf_SnbestAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, int? p_Commit)
    {
            
        await PackageCall("Sync_Snauf_Snbest", context)
                                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Firmaid)
                                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Double, p_Commit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Takes no arguments besides the context, so the builder goes straight from PackageCall to
    /// ExecuteAsync.
    /// </summary>
    public async Task Triggerzaehler_DisableAsync(Microsoft.EntityFrameworkCore.DbContext context)
    {
            
        await PackageCall("Triggerzaehler_Disable", context)
                                
                            .ExecuteAsync();
            
    }

    /// <summary>
    /// Has the same shape as Triggerzaehler_DisableAsync but names the Triggerzaehler_Enable
    /// procedure instead.
    /// </summary>
    public async Task Triggerzaehler_EnableAsync(Microsoft.EntityFrameworkCore.DbContext context)
    {
            
        await PackageCall("Triggerzaehler_Enable", context)
                                
                            .ExecuteAsync();
            
    }

    public async Task UpdateakttonerwechselwerteAsync(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, decimal? Ncommit)
    {
            
        // Csnid is bound with an explicit size of 14 here, unlike in the Recalc methods, which
        // pass no size for the same argument.
        await PackageCall("Updateakttonerwechselwerte", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, Csnid)
                                .AddInParam("Ncommit", Devart.Data.Oracle.OracleDbType.Double, Ncommit)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Passes seven inputs in the order listed, with every numeric one bound as Double. Nothing is
    /// read back, so any values the procedure computes are visible only in the database after the
    /// call.
    /// </summary>
    public async Task UpdatesnbewpreiseAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Snbewid, decimal p_Snmenge, decimal p_Menge, decimal p_Preiseinheit, decimal p_Preisistgesamtpreis, decimal p_Gesamtvkpreishw, decimal p_Ekpreishw)
    {
            
        await PackageCall("Updatesnbewpreise", context)
                                .AddInParam("p_Snbewid", Devart.Data.Oracle.OracleDbType.Varchar2, p_Snbewid)
                                .AddInParam("p_Snmenge", Devart.Data.Oracle.OracleDbType.Double, p_Snmenge)
                                .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Double, p_Menge)
                                .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Double, p_Preiseinheit)
                                .AddInParam("p_Preisistgesamtpreis", Devart.Data.Oracle.OracleDbType.Double, p_Preisistgesamtpreis)
                                .AddInParam("p_Gesamtvkpreishw", Devart.Data.Oracle.OracleDbType.Double, p_Gesamtvkpreishw)
                                .AddInParam("p_Ekpreishw", Devart.Data.Oracle.OracleDbType.Double, p_Ekpreishw)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// This overload of the Updatetonerwechselwerte call binds only Csnid, with a size of 14.
    /// </summary>
    public async Task Updatetonerwechselwerte1Async(Microsoft.EntityFrameworkCore.DbContext context, string Csnid)
    {
            
        await PackageCall("Updatetonerwechselwerte", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, Csnid)
                                .ExecuteAsync();
            
    }

    /// <summary>
    /// Adds p_Sntonerid to the Updatetonerwechselwerte call, also sized 14. The procedure receives
    /// two arguments here instead of the single one sent by Updatetonerwechselwerte1Async.
    /// </summary>
    public async Task Updatetonerwechselwerte2Async(Microsoft.EntityFrameworkCore.DbContext context, string Csnid, string p_Sntonerid)
    {
            
        await PackageCall("Updatetonerwechselwerte", context)
                                .AddInParam("Csnid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, Csnid)
                                .AddInParam("p_Sntonerid", Devart.Data.Oracle.OracleDbType.Varchar2, 14, p_Sntonerid)
                                .ExecuteAsync();
            
    }
}
