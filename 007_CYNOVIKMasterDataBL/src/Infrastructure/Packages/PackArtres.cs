/*
 * Exposes routines of the Oracle package PackArtres as async C# methods, with one method for each
 * routine variant, all built the same way. Each method asks PackageCall for a call object bound to
 * the package, the routine name, the caller's DbContext and the current user's ID. It then chains
 * one typed input parameter per argument and awaits ExecuteAsync. Procedure-style methods return
 * nothing, while function-style methods register a return parameter first and convert it to a
 * nullable decimal, string or bool after execution. The only state kept is the user resolver, so
 * the DbContext must be passed on every call.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages{
/// <summary>
/// Implements IPackArtres. Artresdet_Aus and Checklagerreservierung are each exposed twice and
/// Updateseriennummernauftraege three times, under numbered names, because the same routine name is
/// called with different parameter lists or Oracle types.
/// </summary>
public class PackArtres : IPackArtres
{
    /// <summary>
    /// Source of the user ID attached to every package call. It is the class's only field and is
    /// set once, by the constructor.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;
    /// <summary>
    /// Stores the resolver without a null check, so a null resolver would only show up as a
    /// NullReferenceException at the first PackageCall.
    /// </summary>
    public PackArtres(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Every public method goes through this factory. The package name is fixed to PackArtres here,
    /// so only the routine name varies. The user ID is looked up from the passed context on each
    /// call rather than cached, so each call carries the user resolved for that context at that
    /// moment.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("PackArtres", name, context, _CurrentUserResolverService.GetUserID(context));
    }
    
    /// <summary>
    /// Variant of Artresdet_Aus that takes the date as a string and the type, insert and delete
    /// flags as decimals. Artresdet_Aus2Async sends the same routine a DateTime and two bools
    /// instead.
    /// </summary>
    public async Task Artresdet_Aus1Async(DbContext context,string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Firmaid
        , string p_Datum
        , double p_Menge
        , string p_Ausid
        , string p_Parentid
        , string p_Ausstuid
        , string p_Parentid1
        , string p_Parentid2
        , decimal p_Type
        , decimal p_Insert
        , decimal p_Delete)
    {

        // Parameters are added in the same order as the method's arguments. The IDs go as
        // fixed-size Char of 14, or 3 for Firmaid, and p_Datum goes as unsized NVarChar. The
        // decimal flags are bound with OracleDbType.Double, so for example 1m for p_Insert travels
        // as a number rather than a Boolean.
        await PackageCall("Artresdet_Aus", context)   
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Datum", OracleDbType.NVarChar, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Ausid", OracleDbType.Char, 14, p_Ausid)
            .AddInParam("p_Parentid", OracleDbType.Char, 14, p_Parentid)
            .AddInParam("p_Ausstuid", OracleDbType.Char, 14, p_Ausstuid)
            .AddInParam("p_Parentid1", OracleDbType.Char, 14, p_Parentid1)
            .AddInParam("p_Parentid2", OracleDbType.Char, 14, p_Parentid2)
            .AddInParam("p_Type", OracleDbType.Double, p_Type)
            .AddInParam("p_Insert", OracleDbType.Double, p_Insert)
            .AddInParam("p_Delete", OracleDbType.Double, p_Delete)
            .ExecuteAsync();
    }
    /// <summary>
    /// Same routine and the same fourteen inputs as Artresdet_Aus1Async. Here p_Datum is a DateTime
    /// bound as OracleDbType.Date, and p_Insert and p_Delete are bools bound as
    /// OracleDbType.Boolean. The caller picks whichever overload matches the value types it holds.
    /// </summary>
    public async Task Artresdet_Aus2Async(DbContext context,string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Firmaid
        , System.DateTime p_Datum
        , double p_Menge
        , string p_Ausid
        , string p_Parentid
        , string p_Ausstuid
        , string p_Parentid1
        , string p_Parentid2
        , decimal p_Type
        , bool p_Insert
        , bool p_Delete)
    {

        // Only the p_Datum, p_Insert and p_Delete bindings differ from the first variant; the
        // other eleven are identical. Keeping the two routes aligned therefore means editing both
        // parameter lists.
        await PackageCall("Artresdet_Aus", context)   
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Ausid", OracleDbType.Char, 14, p_Ausid)
            .AddInParam("p_Parentid", OracleDbType.Char, 14, p_Parentid)
            .AddInParam("p_Ausstuid", OracleDbType.Char, 14, p_Ausstuid)
            .AddInParam("p_Parentid1", OracleDbType.Char, 14, p_Parentid1)
            .AddInParam("p_Parentid2", OracleDbType.Char, 14, p_Parentid2)
            .AddInParam("p_Type", OracleDbType.Double, p_Type)
            .AddInParam("p_Insert", OracleDbType.Boolean, p_Insert)
            .AddInParam("p_Delete", OracleDbType.Boolean, p_Delete)
            .ExecuteAsync();
    }
    /// <summary>
    /// Counterpart of Artresdet_Aus2Async for the routine Artresdet_Ein. It takes Einid and
    /// Einstuid in place of Ausid and Ausstuid and also carries Parentid3 and Parentid4, sixteen
    /// inputs in all, with the same Date and Boolean typing.
    /// </summary>
    public async Task Artresdet_EinAsync(DbContext context,string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Firmaid
        , System.DateTime p_Datum
        , double p_Menge
        , string p_Einid
        , string p_Einstuid
        , string p_Parentid
        , string p_Parentid1
        , string p_Parentid2
        , string p_Parentid3
        , string p_Parentid4
        , decimal p_Type
        , bool p_Insert
        , bool p_Delete)
    {

        // The order differs from the Aus variants: here p_Einstuid comes before p_Parentid, while
        // there p_Parentid sits between p_Ausid and p_Ausstuid. If parameters are bound by
        // position, keep this order when editing.
        await PackageCall("Artresdet_Ein", context)   
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Einid", OracleDbType.Char, 14, p_Einid)
            .AddInParam("p_Einstuid", OracleDbType.Char, 14, p_Einstuid)
            .AddInParam("p_Parentid", OracleDbType.Char, 14, p_Parentid)
            .AddInParam("p_Parentid1", OracleDbType.Char, 14, p_Parentid1)
            .AddInParam("p_Parentid2", OracleDbType.Char, 14, p_Parentid2)
            .AddInParam("p_Parentid3", OracleDbType.Char, 14, p_Parentid3)
            .AddInParam("p_Parentid4", OracleDbType.Char, 14, p_Parentid4)
            .AddInParam("p_Type", OracleDbType.Double, p_Type)
            .AddInParam("p_Insert", OracleDbType.Boolean, p_Insert)
            .AddInParam("p_Delete", OracleDbType.Boolean, p_Delete)
            .ExecuteAsync();
    }
    /// <summary>
    /// Shorter variant of Checklagerreservierung with eight inputs. The date and the Aufbewid,
    /// Aufstuid and Prodstuid IDs are all sent as unsized NVarChar, while Firmaid, Artid,
    /// Artmatrixid and Depotid stay fixed-size Char.
    /// </summary>
    public async Task Checklagerreservierung1Async(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Datum
        , string p_Aufbewid
        , string p_Aufstuid
        , string p_Prodstuid)
    {

        // Procedure-style call with nothing read back. Its outcome is visible only through what
        // the routine does in the database, or through a failure surfacing from the awaited
        // ExecuteAsync.
        await PackageCall("Checklagerreservierung", context)   
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Datum", OracleDbType.NVarChar, p_Datum)
            .AddInParam("p_Aufbewid", OracleDbType.NVarChar, p_Aufbewid)
            .AddInParam("p_Aufstuid", OracleDbType.NVarChar, p_Aufstuid)
            .AddInParam("p_Prodstuid", OracleDbType.NVarChar, p_Prodstuid)
            .ExecuteAsync();
    }
    /// <summary>
    /// Extended variant that appends p_Richtung and p_Prodid after the first variant's eight inputs
    /// and types p_Datum as DateTime bound as Date. p_Richtung is a nullable decimal bound as
    /// Double.
    /// </summary>
    public async Task Checklagerreservierung2Async(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , System.DateTime p_Datum
        , string p_Aufbewid
        , string p_Aufstuid
        , string p_Prodstuid
        , decimal? p_Richtung
        , string p_Prodid)
    {

        await PackageCall("Checklagerreservierung", context)   
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Aufbewid", OracleDbType.NVarChar, p_Aufbewid)
            .AddInParam("p_Aufstuid", OracleDbType.NVarChar, p_Aufstuid)
            .AddInParam("p_Prodstuid", OracleDbType.NVarChar, p_Prodstuid)
            .AddInParam("p_Richtung", OracleDbType.Double, p_Richtung)
            .AddInParam("p_Prodid", OracleDbType.NVarChar, p_Prodid)
            .ExecuteAsync();
    }
    /// <summary>
    /// The result is decimal? because the routine's Double return value is converted with
    /// AsNullableDecimal after execution, so callers must handle the nullable type. The decimal
    /// p_Typ is bound as Double on the way in.
    /// </summary>
    public async Task<decimal?> GetartresdetmengeAsync(DbContext context,string p_Aufbewid
        , string p_Aufstuid
        , decimal p_Typ)
    {
        // AddReturnParam is chained first, ahead of the inputs, and hands back _p_Result through
        // an out variable. The variable exists at once, but its value is only read after
        // ExecuteAsync has been awaited.
        await PackageCall("Getartresdetmenge", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Aufbewid", OracleDbType.NVarChar, p_Aufbewid)
            .AddInParam("p_Aufstuid", OracleDbType.NVarChar, p_Aufstuid)
            .AddInParam("p_Typ", OracleDbType.Double, p_Typ)
            .ExecuteAsync();
        // The conversion is done after the await so that it sees the value set by the executed
        // call.
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// p_Summenart is a decimal bound as Double, so the caller's value is sent as the nearest
    /// double. For example, 0.1m cannot be represented exactly and goes as an approximation.
    /// </summary>
    public async Task<decimal?> GetartreservierungenAsync(DbContext context,string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Firmaid
        , System.DateTime p_Artresdatum
        , decimal p_Summenart)
    {
        await PackageCall("Getartreservierungen", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artresdatum", OracleDbType.Date, p_Artresdatum)
            .AddInParam("p_Summenart", OracleDbType.Double, p_Summenart)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Unlike most methods here, Getartreservierungendetail receives Artid, Artmatrixid and Depotid
    /// as unsized NVarChar rather than Char of size 14, and it takes no Firmaid.
    /// </summary>
    public async Task<decimal?> GetartreservierungendetailAsync(DbContext context,string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , System.DateTime p_Artresdetdatum
        , decimal p_Typ)
    {
        await PackageCall("Getartreservierungendetail", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Artid", OracleDbType.NVarChar, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.NVarChar, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.NVarChar, p_Depotid)
            .AddInParam("p_Artresdetdatum", OracleDbType.Date, p_Artresdetdatum)
            .AddInParam("p_Typ", OracleDbType.Double, p_Typ)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Calls Getaufverbindungbez with Firmaid as Char 3 and Aufbewid and Aufstuid as Char 14. The
    /// NVarChar return parameter is converted with AsNullableString once execution has finished.
    /// </summary>
    public async Task<string> GetaufverbindungbezAsync(DbContext context,string p_Firmaid
        , string p_Aufbewid
        , string p_Aufstuid)
    {
        await PackageCall("Getaufverbindungbez", context)
            .AddReturnParam(OracleDbType.NVarChar, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Aufbewid", OracleDbType.Char, 14, p_Aufbewid)
            .AddInParam("p_Aufstuid", OracleDbType.Char, 14, p_Aufstuid)
            .ExecuteAsync();
        return _p_Result.AsNullableString();
    }
    /// <summary>
    /// Two-input function: Firmaid (Char 3) and Artid (Char 14) go in, and a Double comes back as
    /// decimal?.
    /// </summary>
    public async Task<decimal?> GetplanungmaxlagerzeitAsync(DbContext context,string p_Firmaid
        , string p_Artid)
    {
        await PackageCall("Getplanungmaxlagerzeit", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Counterpart of GetaufverbindungbezAsync for Prodid and Prodstuid. Here every input, Firmaid
    /// included, is unsized NVarChar instead of fixed-size Char.
    /// </summary>
    public async Task<string> GetprodverbindungbezAsync(DbContext context,string p_Firmaid
        , string p_Prodid
        , string p_Prodstuid)
    {
        await PackageCall("Getprodverbindungbez", context)
            .AddReturnParam(OracleDbType.NVarChar, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.NVarChar, p_Firmaid)
            .AddInParam("p_Prodid", OracleDbType.NVarChar, p_Prodid)
            .AddInParam("p_Prodstuid", OracleDbType.NVarChar, p_Prodstuid)
            .ExecuteAsync();
        return _p_Result.AsNullableString();
    }
    /// <summary>
    /// Takes only Artid and Stuid, both Char of size 14, and returns the routine's Double result as
    /// decimal?.
    /// </summary>
    public async Task<decimal?> GetstulagerbewegungAsync(DbContext context,string p_Artid
        , string p_Stuid)
    {
        await PackageCall("Getstulagerbewegung", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Stuid", OracleDbType.Char, 14, p_Stuid)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Prodstuid comes before Prodid both in the signature and in the binding, the reverse of
    /// GetprodverbindungbezAsync. Callers passing arguments by position must follow this order,
    /// since both are strings and a swap would compile unnoticed.
    /// </summary>
    public async Task<decimal?> Get_Artresdet_RestmengeAsync(DbContext context,string p_Firmaid
        , string p_Prodstuid
        , string p_Prodid)
    {
        await PackageCall("Get_Artresdet_Restmenge", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Prodstuid", OracleDbType.Char, 14, p_Prodstuid)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Compares two decimal status values inside the database through Iszustandstatusequal. Both
    /// are bound as Double, and the Boolean return is converted with AsNullableBool, so the C#
    /// result is bool? and callers need a rule for null.
    /// </summary>
    public async Task<bool?> IszustandstatusequalAsync(DbContext context,decimal p_Zustandstatus1
        , decimal p_Zustandstatus2)
    {
        await PackageCall("Iszustandstatusequal", context)
            .AddReturnParam(OracleDbType.Boolean, out var _p_Result)
            .AddInParam("p_Zustandstatus1", OracleDbType.Double, p_Zustandstatus1)
            .AddInParam("p_Zustandstatus2", OracleDbType.Double, p_Zustandstatus2)
            .ExecuteAsync();
        return _p_Result.AsNullableBool();
    }
    /// <summary>
    /// Procedure taking only the four key IDs Firmaid, Artid, Artmatrixid and Depotid. No quantity
    /// or date is passed, so every other value the routine uses comes from the database side.
    /// </summary>
    public async Task MergeartikelreservierungenAsync(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid)
    {

        await PackageCall("Mergeartikelreservierungen", context)   
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .ExecuteAsync();
    }
    /// <summary>
    /// Sends six separate double quantities, plus a date and a decimal p_Type, for one Firmaid,
    /// Artid, Artmatrixid and Depotid key. The quantities are already double, so only p_Type goes
    /// through a decimal-to-Double conversion.
    /// </summary>
    public async Task UpdateartikelreservierungenAsync(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , System.DateTime p_Artresdatum
        , double p_Artresaufmenge
        , double p_Artresbestmenge
        , double p_Artresprodausmenge
        , double p_Artresprodeinmenge
        , double p_Artresbestmengefrei
        , double p_Artresprodeinmengefrei
        , decimal p_Type)
    {

        // Each quantity is added in signature order. Because all six are plain doubles, swapping
        // two of them at a call site would compile and run without any error.
        await PackageCall("Updateartikelreservierungen", context)   
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Artresdatum", OracleDbType.Date, p_Artresdatum)
            .AddInParam("p_Artresaufmenge", OracleDbType.Double, p_Artresaufmenge)
            .AddInParam("p_Artresbestmenge", OracleDbType.Double, p_Artresbestmenge)
            .AddInParam("p_Artresprodausmenge", OracleDbType.Double, p_Artresprodausmenge)
            .AddInParam("p_Artresprodeinmenge", OracleDbType.Double, p_Artresprodeinmenge)
            .AddInParam("p_Artresbestmengefrei", OracleDbType.Double, p_Artresbestmengefrei)
            .AddInParam("p_Artresprodeinmengefrei", OracleDbType.Double, p_Artresprodeinmengefrei)
            .AddInParam("p_Type", OracleDbType.Double, p_Type)
            .ExecuteAsync();
    }
    /// <summary>
    /// Besides the key IDs, takes three bewid and stuid pairs: Auf, Best and Ausbest.
    /// p_Erledigt_New is an int and p_Beststuart an int?, and both are bound as Double.
    /// </summary>
    public async Task UpdateartresdetailaufbestAsync(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Aufbewid
        , string p_Aufstuid
        , string p_Bestbewid
        , string p_Beststuid
        , string p_Ausbestbewid
        , string p_Ausbeststuid
        , System.DateTime p_Datum
        , double p_Menge
        , int p_Erledigt_New
        , int? p_Beststuart)
    {

        await PackageCall("Updateartresdetailaufbest", context)   
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Aufbewid", OracleDbType.Char, 14, p_Aufbewid)
            .AddInParam("p_Aufstuid", OracleDbType.Char, 14, p_Aufstuid)
            .AddInParam("p_Bestbewid", OracleDbType.Char, 14, p_Bestbewid)
            .AddInParam("p_Beststuid", OracleDbType.Char, 14, p_Beststuid)
            .AddInParam("p_Ausbestbewid", OracleDbType.Char, 14, p_Ausbestbewid)
            .AddInParam("p_Ausbeststuid", OracleDbType.Char, 14, p_Ausbeststuid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Erledigt_New", OracleDbType.Double, p_Erledigt_New)
            .AddInParam("p_Beststuart", OracleDbType.Double, p_Beststuart)
            .ExecuteAsync();
    }
    /// <summary>
    /// Three-input procedure keyed by Depotid and Bestbewid with a double p_Menge. Unlike most
    /// routines here, it sends no Firmaid.
    /// </summary>
    public async Task Updateartresdet_BesteinAsync(DbContext context,string p_Depotid
        , string p_Bestbewid
        , double p_Menge)
    {

        await PackageCall("Updateartresdet_Bestein", context)   
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Bestbewid", OracleDbType.Char, 14, p_Bestbewid)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .ExecuteAsync();
    }
    /// <summary>
    /// Same shape as Updateartresdet_BesteinAsync, but it passes Prodid in place of Bestbewid and
    /// calls the routine Updateartresdet_Prodein.
    /// </summary>
    public async Task Updateartresdet_ProdeinAsync(DbContext context,string p_Depotid
        , string p_Prodid
        , double p_Menge)
    {

        await PackageCall("Updateartresdet_Prodein", context)   
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .ExecuteAsync();
    }
    /// <summary>
    /// Sends both p_Erledigt_Old and p_Erledigt_New in one call, whereas
    /// UpdateartresdetailaufbestAsync sends only p_Erledigt_New. p_Provisorisch is a nullable
    /// decimal bound as Double.
    /// </summary>
    public async Task UpdateartreservierungendetailAsync(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid
        , string p_Prodid
        , string p_Prodstuid
        , string p_Zuschnittprodid
        , string p_Zuschnittprodstuid
        , System.DateTime p_Datum
        , double p_Menge
        , int p_Erledigt_Old
        , int p_Erledigt_New
        , decimal? p_Provisorisch)
    {

        // Both Prodid/Prodstuid pairs, plain and Zuschnitt, are Char of size 14 and are added back
        // to back. Keep them paired as in the signature when editing.
        await PackageCall("Updateartreservierungendetail", context)   
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Prodstuid", OracleDbType.Char, 14, p_Prodstuid)
            .AddInParam("p_Zuschnittprodid", OracleDbType.Char, 14, p_Zuschnittprodid)
            .AddInParam("p_Zuschnittprodstuid", OracleDbType.Char, 14, p_Zuschnittprodstuid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Erledigt_Old", OracleDbType.Double, p_Erledigt_Old)
            .AddInParam("p_Erledigt_New", OracleDbType.Double, p_Erledigt_New)
            .AddInParam("p_Provisorisch", OracleDbType.Double, p_Provisorisch)
            .ExecuteAsync();
    }
    /// <summary>
    /// First of three Updateseriennummernauftraege variants, all returning decimal?. This one sends
    /// Firmaid, Aufid and Dokid.
    /// </summary>
    public async Task<decimal?> Updateseriennummernauftraege1Async(DbContext context,string p_Firmaid
        , string p_Aufid
        , string p_Dokid)
    {
        await PackageCall("Updateseriennummernauftraege", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Aufid", OracleDbType.Char, 14, p_Aufid)
            .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Drops p_Aufid and sends only Firmaid and Dokid to the same routine, still with a Double
    /// return converted to decimal?.
    /// </summary>
    public async Task<decimal?> Updateseriennummernauftraege2Async(DbContext context,string p_Firmaid
        , string p_Dokid)
    {
        await PackageCall("Updateseriennummernauftraege", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
    /// <summary>
    /// Third variant, keyed by Firmaid, Artid, Artmatrixid and Depotid instead of Aufid or Dokid.
    /// </summary>
    public async Task<decimal?> Updateseriennummernauftraege3Async(DbContext context,string p_Firmaid
        , string p_Artid
        , string p_Artmatrixid
        , string p_Depotid)
    {
        // Firmaid stays Char of size 3, but Artid, Artmatrixid and Depotid go as unsized NVarChar
        // here, unlike the Char 14 typing these IDs get in most other methods of the class.
        await PackageCall("Updateseriennummernauftraege", context)
            .AddReturnParam(OracleDbType.Double, out var _p_Result)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.NVarChar, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.NVarChar, p_Artmatrixid)
            .AddInParam("p_Depotid", OracleDbType.NVarChar, p_Depotid)
            .ExecuteAsync();
        return _p_Result.AsNullableDecimal();
    }
}
}
