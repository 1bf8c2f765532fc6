/*
 * Wraps routines of one database package as async methods that each take an EF Core DbContext and
 * call a single package routine. Every method follows the same path: PackageCall names the
 * routine, a Number return parameter is registered first, the arguments are bound with Oracle
 * types, and ExecuteAsync is awaited. Only then are the return value and any in-out values read
 * back and converted to nullable .NET types. No state is shared between calls beyond the context
 * the caller passes in, and the class is partial, so other members of PackPreise live alongside
 * these.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using static JalraRo.Core.BL.EntityFrameworkCore.OracleParameterExtensions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Clr class wrapping up CLR Package PCK_PREISE
/// </summary>
public partial class PackPreise : IPackPreise
{
    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetDefaultVkPreisMenge
    /// </summary>        
    public async Task<decimal?> GetdefaultvkpreismengeAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, string p_Massid)
    {

        // The out argument of AddReturnParam below assigns this, and the null! initializer only
        // lets it be declared ahead of the chain.
        OracleParameter returnParam = null!;
        // Binds the seven inputs under the routine's parameter names. The Varchar2 values carry a
        // size: 3 for p_Firmaid and 14 for every other id. The date is handed over as its string
        // value under the DateTime type.
        await PackageCall("Getdefaultvkpreismenge", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar2, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar2, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar2, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Massid", OracleDbType.Varchar2, 14, p_Massid)
            .ExecuteAsync();

        // Read only after the awaited ExecuteAsync has returned, because the return parameter is
        // filled during execution. AsNullableDecimal turns it into the method's decimal? result.
        return returnParam.AsNullableDecimal();

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetDefaultVkPreisMwst
    /// </summary>        
    public async Task<decimal?> GetdefaultvkpreismwstAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, bool p_Mwstinkl, double? p_Preisabmenge, int p_Preisherkunfttyp)
    {

        OracleParameter returnParam = null!;
        // Same shape as GetdefaultvkpreismengeAsync, but with no p_Massid. Instead p_Mwstinkl, a
        // bool, and p_Preisherkunfttyp, an int, are bound as Number inputs as they are.
        await PackageCall("Getdefaultvkpreismwst", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar2, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar2, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar2, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Preisherkunfttyp", OracleDbType.Number, p_Preisherkunfttyp)
            .ExecuteAsync();

        // As in the other methods, the return value is only meaningful once the awaited call has
        // completed.
        return returnParam.AsNullableDecimal();

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetEffektivWert
    /// </summary>        
    public async Task<decimal?> GeteffektivwertAsync(DbContext context, string? Cpreisid)
    {

        OracleParameter returnParam = null!;
        // Takes a single id, bound with size 14. The string? signature lets callers pass null, and
        // GethandelsspanneAsync below binds the same parameter in the same way against a different
        // routine.
        await PackageCall("Geteffektivwert", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("Cpreisid", OracleDbType.Varchar2, 14, Cpreisid)
            .ExecuteAsync();

        // The decimal? result comes straight from the return parameter, and no in-out values are
        // involved.
        return returnParam.AsNullableDecimal();

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetHandelsspanne
    /// </summary>        
    public async Task<decimal?> GethandelsspanneAsync(DbContext context, string? Cpreisid)
    {

        OracleParameter returnParam = null!;
        // Identical binding to GeteffektivwertAsync; only the routine name differs, so the two can
        // be changed together.
        await PackageCall("Gethandelsspanne", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("Cpreisid", OracleDbType.Varchar2, 14, Cpreisid)
            .ExecuteAsync();

        return returnParam.AsNullableDecimal();

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetKunPreisAbhaengigkeit
    /// </summary>        
    public async Task<decimal?> GetkunpreisabhaengigkeitAsync(DbContext context, string p_Firmaid, string p_Kunid)
    {

        OracleParameter returnParam = null!;
        // Unlike the methods above, these two Varchar2 inputs are bound without an explicit size.
        await PackageCall("Getkunpreisabhaengigkeit", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
            .ExecuteAsync();

        // Only the routine's return value is produced here.
        return returnParam.AsNullableDecimal();

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetKunzusatzzeilenRabatt
    /// </summary>        
    public async Task<decimal?> Getkunzusatzzeilenrabatt1Async(DbContext context, string p_Firmaid, string p_Kunid)
    {

        OracleParameter returnParam = null!;
        // Calls the same routine name as Getkunzusatzzeilenrabatt2Async but binds only the two
        // ids, so just the return value comes back.
        await PackageCall("Getkunzusatzzeilenrabatt", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
            .ExecuteAsync();

        return returnParam.AsNullableDecimal();

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure GetKunzusatzzeilenRabatt
    /// </summary>        
    public async Task<(decimal? RabattResult, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5)>
        Getkunzusatzzeilenrabatt2Async(DbContext context, string p_Firmaid, string p_Kunid, double Npreisrabatt1, double Npreisrabatt2, double Npreisrabatt3, double Npreisrabatt4, double Npreisrabatt5)
    {

        // Holders for the return parameter and the five in-out discount parameters, each assigned
        // by the matching out argument in the chain below.
        OracleParameter returnParam = null!;
        OracleParameter Npreisrabatt1Param = null!;
        OracleParameter Npreisrabatt2Param = null!;
        OracleParameter Npreisrabatt3Param = null!;
        OracleParameter Npreisrabatt4Param = null!;
        OracleParameter Npreisrabatt5Param = null!;

        // The five discount values go in as in-out Number parameters. The routine can replace
        // them, and the resulting values are read back through the parameter objects captured by
        // the out arguments.
        await PackageCall("Getkunzusatzzeilenrabatt", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
            .AddInOutParam("Npreisrabatt1", OracleDbType.Number, Npreisrabatt1, out Npreisrabatt1Param)
            .AddInOutParam("Npreisrabatt2", OracleDbType.Number, Npreisrabatt2, out Npreisrabatt2Param)
            .AddInOutParam("Npreisrabatt3", OracleDbType.Number, Npreisrabatt3, out Npreisrabatt3Param)
            .AddInOutParam("Npreisrabatt4", OracleDbType.Number, Npreisrabatt4, out Npreisrabatt4Param)
            .AddInOutParam("Npreisrabatt5", OracleDbType.Number, Npreisrabatt5, out Npreisrabatt5Param)
            .ExecuteAsync();

        // Tuple order is the return value, then discounts 1 to 5 in binding order. Each value is
        // converted after ExecuteAsync, so it reflects what the routine left in the parameter, not
        // the value the caller passed in.
        return new(
            returnParam.AsNullableDecimal(),
            Npreisrabatt1Param.AsNullableDouble(),
            Npreisrabatt2Param.AsNullableDouble(),
            Npreisrabatt3Param.AsNullableDouble(),
            Npreisrabatt4Param.AsNullableDouble(),
            Npreisrabatt5Param.AsNullableDouble()
        );

    }

    /// <summary>
    /// Clr procedure wrapping up CLR Procedure Preisinfotxt
    /// </summary>        
    public async Task<(decimal? ReturnValue, int? Nherkunfttyp, double? Nrabatt1, double? Nrabatt2, double? Nrabatt3, double? Nrabatt4, double? Nrabatt5, string Cbelegwaehrid, string Cpreischarge, string Cinfotext, string Cpreisid, string Cpreislisteid, int? Ncolorwerte, int? Nzeit, double? NfremdrabattProz, string Cbedingung, string Cgewaehrtvon)>
        Preisinfotxt(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid = "", string Cwaehrid = "", string Cpreislisteklaid = "", int Npreisebene = 0, string Cpreisschlid = "", string Dpreisdatum = "", decimal? Nmenge = 0, string Cmassid = "", bool Ninklmwst = true, string Cmwstid = "", double Nrundfakt = 2, decimal? Npreisaktionausschluss = 0)
    {

        // One holder for each parameter object the routine fills, all assigned through out
        // arguments in the chain below.
        OracleParameter returnParam = null!;
        OracleParameter NherkunfttypParam = null!;
        OracleParameter Nrabatt1Param = null!;
        OracleParameter Nrabatt2Param = null!;
        OracleParameter Nrabatt3Param = null!;
        OracleParameter Nrabatt4Param = null!;
        OracleParameter Nrabatt5Param = null!;
        OracleParameter CbelegwaehridParam = null!;
        OracleParameter CpreischargeParam = null!;
        OracleParameter CinfotextParam = null!;
        OracleParameter CpreisidParam = null!;
        OracleParameter CpreislisteidParam = null!;
        OracleParameter NcolorwerteParam = null!;
        OracleParameter NzeitParam = null!;
        OracleParameter CbedingungParam = null!;
        OracleParameter CgewaehrtvonParam = null!;
        OracleParameter NfremdrabattProzParam = null!;

        // All seventeen inputs are bound from the arguments, defaults included. A caller that
        // passes only the five required ids (Cfirmaid, Cartid, Ckunid, Ckzusadrid, Cliefid) still
        // sends Nrundfakt 2, Ninklmwst true, zero for Npreisebene, Nmenge and
        // Npreisaktionausschluss, and empty strings for the rest. Each in-out parameter starts
        // with a null input value, so it serves as an output, and several use Int32 or Double
        // rather than Number.
        await PackageCall("Preisinfotxt", context)
            .AddReturnParam(OracleDbType.Number, out returnParam)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Varchar2, Cartid)
            .AddInParam("Ckunid", OracleDbType.Varchar2, Ckunid)
            .AddInParam("ckzusadrid", OracleDbType.Varchar2, Ckzusadrid)
            .AddInParam("cliefid", OracleDbType.Varchar2, Cliefid)
            .AddInParam("clzusadrid", OracleDbType.Varchar2, Clzusadrid)
            .AddInParam("cwaehrid", OracleDbType.Varchar2, Cwaehrid)
            .AddInParam("cpreislisteklaid", OracleDbType.Varchar2, Cpreislisteklaid)
            .AddInParam("npreisebene", OracleDbType.Int32, Npreisebene)
            .AddInParam("cpreisschlid", OracleDbType.Varchar2, Cpreisschlid)
            .AddInParam("dpreisdatum", OracleDbType.DateTime, Dpreisdatum)
            .AddInParam("nmenge", OracleDbType.Number, Nmenge)
            .AddInParam("cmassid", OracleDbType.Varchar2, Cmassid)
            .AddInParam("ninklmwst", OracleDbType.Int32, Ninklmwst)
            .AddInParam("cmwstid", OracleDbType.Varchar2, Cmwstid)
            .AddInParam("nrundfakt", OracleDbType.Double, Nrundfakt)
            .AddInParam("npreisaktionausschluss", OracleDbType.Number, Npreisaktionausschluss)
            .AddInOutParam("nherkunfttyp", OracleDbType.Int32, null, out NherkunfttypParam)
            .AddInOutParam("nrabatt1", OracleDbType.Double, null, out Nrabatt1Param)
            .AddInOutParam("nrabatt2", OracleDbType.Double, null, out Nrabatt2Param)
            .AddInOutParam("nrabatt3", OracleDbType.Double, null, out Nrabatt3Param)
            .AddInOutParam("nrabatt4", OracleDbType.Double, null, out Nrabatt4Param)
            .AddInOutParam("nrabatt5", OracleDbType.Double, null, out Nrabatt5Param)
            .AddInOutParam("cbelegwaehrid", OracleDbType.Varchar2, null, out CbelegwaehridParam)
            .AddInOutParam("cpreischarge", OracleDbType.Varchar2, null, out CpreischargeParam)
            .AddInOutParam("cinfotext", OracleDbType.Varchar2, null, out CinfotextParam)
            .AddInOutParam("cpreisid", OracleDbType.Varchar2, null, out CpreisidParam)
            .AddInOutParam("cpreislisteid", OracleDbType.Varchar2, null, out CpreislisteidParam)
            .AddInOutParam("ncolorwerte", OracleDbType.Int32, null, out NcolorwerteParam)
            .AddInOutParam("nzeit", OracleDbType.Int32, null, out NzeitParam)
            .AddInOutParam("cbedingung", OracleDbType.Varchar2, null, out CbedingungParam)
            .AddInOutParam("cgewaehrtvon", OracleDbType.Varchar2, null, out CgewaehrtvonParam)
            .AddInOutParam("nfremdrabatt_proz", OracleDbType.Double, null, out NfremdrabattProzParam)
            .ExecuteAsync();

        // Values are cast directly from each parameter's Value rather than through the As...
        // helpers the other methods use. The tuple follows the declared signature order, which
        // places NfremdrabattProz before Cbedingung and Cgewaehrtvon even though nfremdrabatt_proz
        // is bound last. When adding a field, keep the binding chain, the cast list and the return
        // type in step.
        return (
            (decimal?)returnParam.Value,
            (int?)NherkunfttypParam.Value,
            (double?)Nrabatt1Param.Value,
            (double?)Nrabatt2Param.Value,
            (double?)Nrabatt3Param.Value,
            (double?)Nrabatt4Param.Value,
            (double?)Nrabatt5Param.Value,
            (string)CbelegwaehridParam.Value,
            (string)CpreischargeParam.Value,
(string)CinfotextParam.Value,
(string)CpreisidParam.Value,
(string)CpreislisteidParam.Value,
(int?)NcolorwerteParam.Value,
(int?)NzeitParam.Value,
(double?)NfremdrabattProzParam.Value,
(string)CbedingungParam.Value,
(string)CgewaehrtvonParam.Value
        );
    }

}
