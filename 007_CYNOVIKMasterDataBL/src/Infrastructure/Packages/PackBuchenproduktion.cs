/*
 * Exposes the routines of the Oracle package PackBuchenproduktion as async C# methods that book
 * production quantities in and out, report back, finish a production and read sort keys. Each
 * public method builds a call through PackageCall, binds its arguments by name with explicit
 * Oracle types, awaits ExecuteAsync, and only then reads the return parameter and any in-out error
 * string. The only state the instance holds is the injected user resolver; the DbContext comes
 * with every call, so the database work uses whatever context the caller passes.
 * AddtempprodstusnAsync returns a value named as a temporary-list code, and the other temp-list
 * methods take a code of that name with the firm id, but nothing here enforces an order between
 * them.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Implements IPackBuchenproduktion through a primary constructor; the resolver is the only
/// dependency and is kept so that every package call can carry the current user id.
/// </summary>
public class PackBuchenproduktion(ICurrentUserResolverService currentUserResolverService)
    : IPackBuchenproduktion
{
    /// <summary>
    /// Read by PackageCall on every call rather than once at construction, so the user id is looked
    /// up against the context of that call.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Builds a fresh call object for one routine of the PackBuchenproduktion package, passing the
    /// routine name, the caller's context and the user id that the resolver returns for that
    /// context; each public method starts its chain here.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context) =>
        new EfCoreOraclePackageCall("PackBuchenproduktion", name, context,
            _CurrentUserResolverService.GetUserID(context));

    /// <summary>
    /// Fügt einen Eintrag in die temporäre Produktionsstueliste hinzu.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Firmaid: -</param>
    /// <param>p_Tmpprodstusnkode: </param>
    /// <param>p_Prodstuid: </param>
    /// <param>p_Snid: </param>
    /// <param>p_Menge: </param>
    /// <param>p_Benid: -</param>
    /// <param>p_Errorstring: </param> 
    /// <param>p_Commit: -</param>
    /// <param>p_Stplid: </param>
    /// <param>p_Gegenstplid: </param> 
    /// <returns>(string? out_Tmpprodstusnkode, string? out_Errorstring)</returns>
    ///  
    /// </summary>
    public async Task<(string? out_Tmpprodstusnkode, string? out_Errorstring)> AddtempprodstusnAsync(
        DbContext context,
        string p_Firmaid,
        string p_Tmpprodstusnkode,
        string p_Prodstuid,
        string p_Snid,
        decimal p_Menge,
        string? p_Benid,
        string? p_Errorstring,
        int p_Commit,
        string? p_Stplid,
        string? p_Gegenstplid)
    {
        // Declared without values because the builder hands them back through out arguments; they
        // hold results only after ExecuteAsync has finished.
        OracleParameter p_returns, p_Errorstringout;

        // Binds the function result as Varchar2 and the arguments by name; p_Menge arrives as a
        // decimal but is bound as Oracle Double, the int p_Commit is bound as Double too, and only
        // p_Benid is given an explicit size of 14.
        await PackageCall("Addtempprodstusn", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Tmpprodstusnkode", OracleDbType.NVarchar2, p_Tmpprodstusnkode)
            .AddInParam("p_Prodstuid", OracleDbType.Varchar2, p_Prodstuid)
            .AddInParam("p_Snid", OracleDbType.Varchar2, p_Snid)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .AddInParam("p_Stplid", OracleDbType.Varchar2, p_Stplid)
            .AddInParam("p_Gegenstplid", OracleDbType.Varchar2, p_Gegenstplid)
            .ExecuteAsync();

        // First element is the function result converted to a nullable string, second is the error
        // string as the package left it in the in-out parameter; a caller has to inspect both to
        // see whether the booking went through.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }

    /// <summary>
    /// Erstell eine neue Produktionsausbuchung.
    /// 
    /// <para>Parameters: </para>
    /// 
    /// <param>p_Prodid: </param>
    /// <param>p_Prodstuids: </param>
    /// <param>p_Datum: </param>
    /// <param>p_Menge: </param>
    /// <param>p_Benid: </param>
    /// <param>p_Autorueckmelden: </param>
    /// <param>p_Errorstring: </param>
    /// <param>p_Commit: </param> 
    /// 
    /// <returns>(string? out_Prosnid, string? out_Errorstring)</returns>
    /// 
    /// </summary>
    public async Task<(string? out_Prosnid, string? out_Errorstring)> CreateausbuchungAsync(
        DbContext context,
        string p_Prodid,
        string p_Prodstuids,
        DateTime p_Datum,
        double p_Menge,
        string? p_Benid,
        int p_Autorueckmelden,
        string? p_Errorstring,
        int p_Commit)
    {
        // Same pattern as the other booking calls: one parameter for the function result and one
        // for the in-out error string, both read after execution.
        OracleParameter p_returns, p_Errorstringout;

        // p_Prodid and p_Benid are bound with a size of 14, p_Prodstuids goes as NVarchar2, and
        // the double p_Menge and the int flags p_Autorueckmelden and p_Commit are all bound as
        // Oracle Double.
        await PackageCall("Createausbuchung", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, 14, p_Prodid)
            .AddInParam("p_Prodstuids", OracleDbType.NVarchar2, p_Prodstuids)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInParam("p_Autorueckmelden", OracleDbType.Double, p_Autorueckmelden)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .ExecuteAsync();

        // Returns the function result and the in-out error string as nullable strings in that
        // order.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }

    /// <summary>
    /// Erstell eine neue Produktionsausbuchung für den Artikeltyp Arbeitsvorgang.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Prodid: </param>
    /// <param>p_Mitarbzeitvgid: </param>
    /// <param>p_Datum: </param> 
    /// <param>p_Menge: </param>
    /// <param>p_Benid: </param>
    /// <param>p_Autorueckmelden: </param>
    /// <param>p_Errorstring: </param>
    /// <param>p_Commit; </param> 
    /// 
    /// <returns>(string? out_Prosnid, string? out_Errorstring)</returns>
    ///  
    /// </summary>
    public async Task<(string? out_Prosnid, string? out_Errorstring)> CreateausbuchungarbeitsvorgangAsync(
        DbContext context,
        string p_Prodid,
        string p_Mitarbzeitvgid,
        DateTime p_Datum,
        double p_Menge,
        string? p_Benid,
        int p_Autorueckmelden,
        string? p_Errorstring,
        int p_Commit)
    {
        // Holds the function result and the error string output for the work-step booking.
        OracleParameter p_returns, p_Errorstringout;

        // Differs from Createausbuchung only in taking p_Mitarbzeitvgid (size 14) in place of
        // p_Prodstuids; the remaining bindings and their order match.
        await PackageCall("Createausbuchungarbeitsvorgang", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, 14, p_Prodid)
            .AddInParam("p_Mitarbzeitvgid", OracleDbType.Varchar2, 14, p_Mitarbzeitvgid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInParam("p_Autorueckmelden", OracleDbType.Double, p_Autorueckmelden)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .ExecuteAsync();

        // Returns the function result together with the error string the package wrote back.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }

    /// <summary>
    /// Erstell eine neue Produktionsausbuchung für einen temporären Produktionsstueleintrag.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Firmaid: </param>
    /// <param>p_Tmpprodstusnkode: </param>
    /// <param>p_Buchungstyp: </param>
    /// <param>p_Prodid: </param>
    /// <param>p_Lagerid: </param>
    /// <param>p_Datum: </param>
    /// <param>p_Benid: </param>
    /// <param>p_Errorstring: </param>
    /// <param>p_Commit: </param>
    /// <param>p_Updprodstumenge: </param>
    /// <param>p_Optionnum: </param>     
    /// </summary>
    public async Task<(string? out_Prosnid, string? out_Errorstring)> CreateausbuchungtempprodstusnAsync(
        DbContext context,
        string p_Firmaid,
        string p_Tmpprodstusnkode,
        decimal p_Buchungstyp,
        string p_Prodid,
        string p_Lagerid,
        DateTime p_Datum,
        string? p_Benid,
        string? p_Errorstring,
        int p_Commit,
        int? p_Updprodstumenge,
        decimal? p_Optionnum)
    {
        // The result tuple is built from these two parameters after the call completes.
        OracleParameter p_returns, p_Errorstringout;

        // p_Buchungstyp and the nullable p_Updprodstumenge and p_Optionnum are bound as Oracle
        // Double, and the temp-list key is the pair p_Firmaid and p_Tmpprodstusnkode; unlike the
        // other booking calls, p_Prodid is bound without a size here.
        await PackageCall("Createausbuchungtempprodstusn", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Tmpprodstusnkode", OracleDbType.NVarchar2, p_Tmpprodstusnkode)
            .AddInParam("p_Buchungstyp", OracleDbType.Double, p_Buchungstyp)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, p_Prodid)
            .AddInParam("p_Lagerid", OracleDbType.Varchar2, p_Lagerid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .AddInParam("p_Updprodstumenge", OracleDbType.Double, p_Updprodstumenge)
            .AddInParam("p_Optionnum", OracleDbType.Double, p_Optionnum)
            .ExecuteAsync();

        // The function result comes first in the tuple and the error string from the in-out
        // parameter second.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }

    /// <summary>
    /// Erstell eine neue Produktionseinbuchung.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Prodid </param>
    /// <param>p_Datum: </param>
    /// <param>p_Menge: </param>
    /// <param>p_Snseriennummer: </param>
    /// <param>p_Benid: </param>
    /// <param>p_Errorstring: </param> 
    /// <param>p_Commit: </param>
    /// <param>p_Lagerid: </param>  
    /// 
    /// <returns>(string? out_Prosnid, string? out_Errorstring)</returns>
    /// 
    /// </summary>
    public async Task<(string? out_Prosnid, string? out_Errorstring)> CreateeinbuchungAsync(
        DbContext context,
        string p_Prodid,
        DateTime p_Datum,
        double p_Menge,
        string p_Snseriennummer,
        string? p_Benid,
        string? p_Errorstring,
        int p_Commit,
        string p_Lagerid)
    {
        // Filled by ExecuteAsync with the function result and the returned error string.
        OracleParameter p_returns, p_Errorstringout;

        // p_Snseriennummer is bound with a size of 30 and p_Prodid and p_Benid with 14, while
        // p_Lagerid is bound last and without a size, after p_Commit.
        await PackageCall("Createeinbuchung", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, 14, p_Prodid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Snseriennummer", OracleDbType.Varchar2, 30, p_Snseriennummer)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .AddInParam("p_Lagerid", OracleDbType.Varchar2, p_Lagerid)
            .ExecuteAsync();

        // Returns the function result and the in-out error string as nullable strings.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }

    /// <summary>
    /// Löscht einen Eintrag aus der temporären Produktionsstueliste.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Firmaid: </param>
    /// <param>p_Tmpprodstusnkode: </param>
    /// </summary>
    public async Task DeltempprodstusnAsync(
        DbContext context,
        string p_Firmaid,
        string p_Tmpprodstusnkode)
    {
        // Binds only the firm id and temp-list code and registers no return or in-out parameter,
        // so the routine is run purely for its effect and the method gives back nothing to
        // inspect.
        await PackageCall("Deltempprodstusn", context)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Tmpprodstusnkode", OracleDbType.NVarchar2, p_Tmpprodstusnkode)
            .ExecuteAsync();
    }

    /// <summary>
    /// Ermittelt die Stellplatzsortierung.
    /// 
    /// <param>p_Firmaid: </param>
    /// 
    /// <returns>decimal? result</returns>
    /// </summary>      
    public async Task<decimal?> GetstellplaetzesortierungAsync(
        DbContext context,
        string p_Firmaid)
    {
        // Receives the numeric function result once the call has run.
        OracleParameter p_returns;

        // The result is bound as Oracle Double and only the firm id is passed.
        await PackageCall("Getstellplaetzesortierung", context)
            .AddReturnParam(OracleDbType.Double, out p_returns)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .ExecuteAsync();

        // Converted to a nullable decimal, which is the method's whole result.
        return p_returns.AsNullableDecimal();
    }

    /// <summary>
    /// Ermittelt die Stellplatzentnahmenummer.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Artid: </param>
    ///  
    /// <returns>decimal? result</returns>
    ///  
    /// </summary>
    public async Task<decimal?> GetstplentnahmeAsync(
        DbContext context,
        string p_Artid)
    {
        // Receives the numeric function result for the given article id.
        OracleParameter p_returns;

        // p_Artid is the only argument and is bound with a size of 14; the result comes back as
        // Oracle Double.
        await PackageCall("Getstplentnahme", context)
            .AddReturnParam(OracleDbType.Double, out p_returns)
            .AddInParam("p_Artid", OracleDbType.Varchar2, 14, p_Artid)
            .ExecuteAsync();

        // Returned as a nullable decimal.
        return p_returns.AsNullableDecimal();
    }

    /// <summary>
    /// Ermittelt die Stellplatzentnahmesortierung.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Stplentnahme: </param>
    /// <param>p_Stplsumeingangsdatum: </param>
    ///  
    /// <returns>decimal? result</returns>
    ///  
    /// </summary>
    public async Task<decimal?> GetstplsortierungAsync(
        DbContext context,
        string p_Stplentnahme,
        DateTime p_Stplsumeingangsdatum)
    {
        // Receives the numeric sort result.
        OracleParameter p_returns;

        // Takes the entnahme value as a string bound as Varchar2, even though GetstplentnahmeAsync
        // returns that kind of value as a decimal, so a caller chaining the two has to convert it
        // first; the input date is bound as Oracle Date.
        await PackageCall("Getstplsortierung", context)
            .AddReturnParam(OracleDbType.Double, out p_returns)
            .AddInParam("p_Stplentnahme", OracleDbType.Varchar2, p_Stplentnahme)
            .AddInParam("p_Stplsumeingangsdatum", OracleDbType.Date, p_Stplsumeingangsdatum)
            .ExecuteAsync();

        // Returned as a nullable decimal.
        return p_returns.AsNullableDecimal();
    }

    /// <summary>
    /// Erledigt eine Produktion. 
    /// 
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Prodid: </param>
    /// <param>p_Sprid: </param>
    /// <param>p_Commit: </param>
    ///  
    /// <returns>string? result</returns>
    ///  
    /// </summary>
    public async Task<string?> ProduktionerledigenAsync(
        DbContext context,
        string p_Prodid,
        string? p_Sprid,
        decimal? p_Commit)
    {
        // Only a function result is read here; this routine has no in-out error string.
        OracleParameter p_returns;

        // The result is bound as NVarchar2, p_Sprid with a size of 3, and the nullable decimal
        // p_Commit as Double, unlike the int flag the booking methods use.
        await PackageCall("Produktionerledigen", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_returns)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, 14, p_Prodid)
            .AddInParam("p_Sprid", OracleDbType.Varchar2, 3, p_Sprid)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .ExecuteAsync();

        // The returned string is the method's only output, so any outcome the package reports has
        // to be read from it.
        return p_returns.AsNullableString();
    }

    /// <summary>
    /// Rückmeldet einen Artikeltyp Arbeitsvorgang.
    /// 
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Prodid: </param>
    /// <param>p_Datum: </param>
    /// <param>p_Menge: </param> 
    /// <param>p_Snseriennummer: </param>
    /// <param>p_Benid: </param>
    /// <param>p_Autorueckmelden: </param>
    /// <param>p_Errorstring: </param>
    /// <param>p_Commit: </param>
    /// 
    /// <returns>(string? out_Prosnid, string? out_Errorstring)</returns>
    /// 
    /// </summary>
    public async Task<(string? out_Prosnid, string? out_Errorstring)> Rueckmelden1Async(
        DbContext context,
        string p_Prodid,
        string p_Datum,
        double p_Menge,
        string p_Snseriennummer,
        string? p_Benid,
        int p_Autorueckmelden,
        string? p_Errorstring,
        int p_Commit)
    {
        // Holds the function result and the error string output of the Rueckmelden routine.
        OracleParameter p_returns, p_Errorstringout;

        // Calls the same package routine as Rueckmelden2Async but binds p_Datum as a Varchar2
        // string instead of an Oracle Date, so the text the caller passes is sent to the database
        // unconverted; all other bindings match.
        await PackageCall("Rueckmelden", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, 14, p_Prodid)
            .AddInParam("p_Datum", OracleDbType.Varchar2, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Snseriennummer", OracleDbType.Varchar2, 30, p_Snseriennummer)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInParam("p_Autorueckmelden", OracleDbType.Double, p_Autorueckmelden)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .ExecuteAsync();

        // Returns the function result and the in-out error string, in the same shape as
        // Rueckmelden2Async.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }

    /// <summary>
    /// Rückmeldet einen Artikeltyp Arbeitsvorgang.
    ///  
    /// <para>Parameters: </para>
    ///  
    /// <param>p_Prodid: </param>
    /// <param>p_Datum: </param>
    /// <param>p_Menge: </param> 
    /// <param>p_Snseriennummer: </param>
    /// <param>p_Benid: </param>
    /// <param>p_Autorueckmelden: </param>
    /// <param>p_Errorstring: </param>
    /// <param>p_Commit: </param>
    ///  
    /// <returns>(string? out_Prosnid, string? out_Errorstring)</returns>
    /// 
    /// </summary>
    public async Task<(string? out_Prosnid, string? out_Errorstring)> Rueckmelden2Async(
        DbContext context,
        string p_Prodid,
        DateTime p_Datum,
        double p_Menge,
        string p_Snseriennummer,
        string? p_Benid,
        int p_Autorueckmelden,
        string? p_Errorstring,
        int p_Commit)
    {
        // Filled after execution with the function result and the returned error string.
        OracleParameter p_returns, p_Errorstringout;

        // Targets Rueckmelden with p_Datum bound as Oracle Date, p_Snseriennummer sized 30,
        // p_Prodid and p_Benid sized 14, and the int flags bound as Double.
        await PackageCall("Rueckmelden", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_returns)
            .AddInParam("p_Prodid", OracleDbType.Varchar2, 14, p_Prodid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
            .AddInParam("p_Snseriennummer", OracleDbType.Varchar2, 30, p_Snseriennummer)
            .AddInParam("p_Benid", OracleDbType.Varchar2, 14, p_Benid)
            .AddInParam("p_Autorueckmelden", OracleDbType.Double, p_Autorueckmelden)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out p_Errorstringout)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .ExecuteAsync();

        // Returns the function result first and the error string from the in-out parameter second.
        return (p_returns.AsNullableString(), p_Errorstringout.AsNullableString());
    }
}
