/*
 * Computes default prices and a default price id by calling routines of a database package. Each
 * method follows the same path: it starts one call with PackageCall on the caller's DbContext,
 * adds typed parameters in a fixed order, awaits ExecuteAsync, and converts one Oracle parameter
 * into a nullable .NET value. Getdefaultpreis2, 3 and 6 read the price from an output parameter
 * named p_Preisbetrag. The other methods read a return parameter that is added first in the chain.
 * Four methods target the same routine name "Getdefaultpreis" and differ only in the parameters
 * they send and where the result comes back, so the parameter list is what tells these calls
 * apart.
 */
using System.Threading.Tasks;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackPreise : IPackPreise
{
    /// <summary>
    /// Sends the price inputs plus p_Preisherkunfttyp and p_Preiseinheit, and reads the price from
    /// an output parameter rather than a return value. The bool and int arguments are not nullable,
    /// so a value is always sent for them.
    /// </summary>
    public async Task<decimal?> Getdefaultpreis2Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Preisherkunfttyp, int p_Preiseinheit)
    {
        // AddOutParam assigns this through its out argument while the chain is built, but it holds
        // the routine's result only after ExecuteAsync has completed.
        OracleParameter p_Preisbetrag;

        // p_Preisdatum arrives as a string but is added as a DateTime parameter, and the bool
        // p_Mwstinkl is added as a Number, so both values are converted inside AddInParam or the
        // provider. The output parameter sits between p_Mwstinkl and p_Preisherkunfttyp. Moving it
        // changes the order in which parameters are sent.
        await PackageCall("Getdefaultpreis", context)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddOutParam("p_Preisbetrag", OracleDbType.Number, out p_Preisbetrag)
            .AddInParam("p_Preisherkunfttyp", OracleDbType.Number, p_Preisherkunfttyp)
            .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
            .ExecuteAsync();

        // The result type is decimal?, so callers must handle a null price as well as a number.
        return p_Preisbetrag.AsNullableDecimal();
    }

    /// <summary>
    /// Uses the same parameter list as Getdefaultpreis2 but leaves out p_Preisherkunfttyp and
    /// p_Preiseinheit. This puts the output parameter last in the chain.
    /// </summary>
    public async Task<decimal?> Getdefaultpreis3Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl)
    {
        // Holds a value only after the awaited ExecuteAsync below has completed.
        OracleParameter p_Preisbetrag;

        await PackageCall("Getdefaultpreis", context)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddOutParam("p_Preisbetrag", OracleDbType.Number, out p_Preisbetrag)
            .ExecuteAsync();

        return p_Preisbetrag.AsNullableDecimal();
    }

    /// <summary>
    /// Unlike Getdefaultpreis2, these inputs are nullable, and p_Ebene replaces p_Preisherkunfttyp.
    /// The price comes back as the routine's return value, not through an output parameter.
    /// </summary>
    public async Task<decimal?> Getdefaultpreis4Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit)
    {
        OracleParameter _returnValue;

        // The return parameter is added before every input, which is the slot a function's result
        // takes in the call.
        await PackageCall("Getdefaultpreis", context)
            .AddReturnParam(OracleDbType.Number, out _returnValue)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
            .ExecuteAsync();

        // The return parameter becomes the method's decimal? result, so a null price has to be
        // handled by the caller.
        return _returnValue.AsNullableDecimal();
    }

    /// <summary>
    /// Matches Getdefaultpreis4 but also sends p_Massid, a Varchar of size 14 placed between
    /// p_Preisdatum and p_Preisabmenge.
    /// </summary>
    public async Task<decimal?> Getdefaultpreis5Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                string? p_Preisschlid, string? p_Preisdatum, string? p_Massid, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit)
    {
        OracleParameter _returnValue;

        await PackageCall("Getdefaultpreis", context)
            .AddReturnParam(OracleDbType.Number, out _returnValue)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Massid", OracleDbType.Varchar, 14, p_Massid)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
            .ExecuteAsync();

        return _returnValue.AsNullableDecimal();
    }

    /// <summary>
    /// Combines p_Ebene from Getdefaultpreis4 with the output parameter and p_Preisherkunfttyp from
    /// Getdefaultpreis2. Its non-nullable bool and ints always send a value.
    /// </summary>
    public async Task<decimal?> Getdefaultpreis6Async(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Ebene, int p_Preisherkunfttyp, int p_Preiseinheit)
    {
        OracleParameter p_Preisbetrag;

        // The output parameter follows p_Ebene and precedes p_Preisherkunfttyp, so any new input
        // needs to keep this relative order.
        await PackageCall("Getdefaultpreis", context)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddOutParam("p_Preisbetrag", OracleDbType.Number, out p_Preisbetrag)
            .AddInParam("p_Preisherkunfttyp", OracleDbType.Number, p_Preisherkunfttyp)
            .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
            .ExecuteAsync();

        return p_Preisbetrag.AsNullableDecimal();
    }

    /// <summary>
    /// Returns a price id as a string, not an amount. It reads a Varchar return parameter and sends
    /// no p_Preiseinheit.
    /// </summary>
    public async Task<string?> GetdefaultpreisidAsync(DbContext context, string? p_Firmaid, string? p_Artid,
                                                            string? p_Waehrid, string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene)
    {
        OracleParameter _returnValue;

        // The return parameter is typed Varchar here, matching the string result.
        await PackageCall("Getdefaultpreisid", context)
            .AddReturnParam(OracleDbType.Varchar, out _returnValue)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .ExecuteAsync();

        // The Varchar return value is converted to string?, so callers must handle a null id.
        return _returnValue.AsNullableString();
    }

    /// <summary>
    /// Sends the same parameters as Getdefaultpreis4 to the routine "Getdefaultpreisnetto" and
    /// reads its numeric return value.
    /// </summary>
    public async Task<decimal?> GetdefaultpreisnettoAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                            string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene, int? p_Preiseinheit)
    {
        OracleParameter _returnValue;

        await PackageCall("Getdefaultpreisnetto", context)
            .AddReturnParam(OracleDbType.Number, out _returnValue)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
            .ExecuteAsync();

        return _returnValue.AsNullableDecimal();
    }

    /// <summary>
    /// Sends the shortest parameter list in the class. It omits p_Mwstinkl, p_Ebene and
    /// p_Preiseinheit and reads a numeric return value.
    /// </summary>
    public async Task<decimal?> GetdefaultvkpreisAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                            string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge)
    {
        OracleParameter _returnValue;

        await PackageCall("Getdefaultvkpreis", context)
            .AddReturnParam(OracleDbType.Number, out _returnValue)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .ExecuteAsync();

        return _returnValue.AsNullableDecimal();
    }

    /// <summary>
    /// Adds p_Mwstinkl and p_Ebene to the inputs of GetdefaultvkpreisAsync. These are the same
    /// inputs GetdefaultpreisidAsync sends, but the result here is numeric rather than a string.
    /// </summary>
    public async Task<decimal?> GetdefaultvkpreisebeneAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Waehrid,
                                                        string? p_Preisschlid, string? p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene)
    {
        OracleParameter _returnValue;

        await PackageCall("Getdefaultvkpreisebene", context)
            .AddReturnParam(OracleDbType.Number, out _returnValue)
            .AddInParam("p_Firmaid", OracleDbType.Varchar, 3, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar, 14, p_Artid)
            .AddInParam("p_Waehrid", OracleDbType.Varchar, 14, p_Waehrid)
            .AddInParam("p_Preisschlid", OracleDbType.Varchar, 14, p_Preisschlid)
            .AddInParam("p_Preisdatum", OracleDbType.DateTime, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
            .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .ExecuteAsync();

        // As in the other numeric calls, the return parameter becomes a decimal? that may be null.
        return _returnValue.AsNullableDecimal();
    }
}
