/*
 * Wraps calls to Oracle package routines that look up prices. Each async method starts a
 * PackageCall for one routine on the given DbContext and binds its arguments with fixed Oracle
 * types. It then awaits ExecuteAsync and converts the filled parameters into nullable .NET values.
 * Five methods read a function's return value, and three read output or in-out parameters of a
 * procedure. Nothing in this file passes data from one method to another.
 */
using Devart.Data.Oracle;

using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackPreise : IPackPreise {
    /// <summary>
    /// Callers see the tuple elements under the names declared here. The names in the return
    /// literal below are ignored, so each value maps by position: the article price becomes Value,
    /// Cmassid becomes Cabhpreisid, and so on down the list.
    /// </summary>
    public async Task<(decimal? Value, string Cabhpreisid, int? Nabhpreisschlid, int? Nabhpreisebene, bool? Ninkmwst, bool? Nrangist, string Cabhpreisidkram)> Getabhpreis3Async(DbContext context, string Cartid, string Cabhpreisschlid, int? Nebene, string Cabhwaehrid, string Cfirmaid, DateTime Dpreisdatum, double? Nabmenge) {
        // The initializers are there only because var needs a type. Each AddOutParam call below
        // replaces the object through its out argument, so the value read after ExecuteAsync is
        // the bound parameter.
        var p_Nartikelpreis = new OracleParameter();
        var p_Cmassid = new OracleParameter();
        var p_Npreispreiseinheit = new OracleParameter();
        var p_Npreissummenfeld = new OracleParameter();
        var p_Npreisnetto = new OracleParameter();
        var p_Npreisinklusivemwst = new OracleParameter();
        var p_Cpreisaktid = new OracleParameter();
        // The routine called is "Getabhpreis", not "Getabhpreis3". Most keys are bound as CHAR of
        // length 14, while the company id uses length 3; the same sizes recur in every method
        // below. Unlike most methods here, the price date goes in as an Oracle Date built from a
        // DateTime.
        await PackageCall("Getabhpreis", context)
        .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
        .AddInParam("Cabhpreisschlid", OracleDbType.Char, 14, Cabhpreisschlid)
        .AddInParam("Nebene", OracleDbType.Number, Nebene)
        .AddInParam("Cabhwaehrid", OracleDbType.Char, 14, Cabhwaehrid)
        .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
        .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
        .AddInParam("Nabmenge", OracleDbType.Number, Nabmenge)
        .AddOutParam("Nartikelpreis", OracleDbType.Number, out p_Nartikelpreis)
        .AddOutParam("Cmassid", OracleDbType.Char, out p_Cmassid)
        .AddOutParam("Npreispreiseinheit", OracleDbType.Number, out p_Npreispreiseinheit)
        .AddOutParam("Npreissummenfeld", OracleDbType.Number, out p_Npreissummenfeld)
        .AddOutParam("Npreisnetto", OracleDbType.Number, out p_Npreisnetto)
        .AddOutParam("Npreisinklusivemwst", OracleDbType.Number, out p_Npreisinklusivemwst)
        .AddOutParam("Cpreisaktid", OracleDbType.Char, out p_Cpreisaktid)
        .ExecuteAsync();
        // Oracle NUMBER outputs are narrowed on read. The price-unit and sum-field values become
        // int?, while the net and VAT-inclusive flags become bool?. A NULL output gives null in
        // the matching tuple position.
        return (
            Nartikelpreis: p_Nartikelpreis.AsNullableDecimal(),
            Cmassid: p_Cmassid.AsNullableString(),
            Npreispreiseinheit: p_Npreispreiseinheit.AsNullableInt(),
            Npreissummenfeld: p_Npreissummenfeld.AsNullableInt(),
            Npreisnetto: p_Npreisnetto.AsNullableBool(),
            Npreisinklusivemwst: p_Npreisinklusivemwst.AsNullableBool(),
            Cpreisaktid: p_Cpreisaktid.AsNullableString()
        );
    }
    /// <summary>
    /// Npreisabh1 and Npreisabh2 go in with the caller's values and come back with whatever the
    /// procedure leaves in them. The method returns those two values and no other result.
    /// </summary>
    public async Task<(decimal? Value, decimal? Left)> GetabhpreiseAsync(DbContext context, string Cpreisid, decimal Npreisorg, decimal? Naufruf, string Cpreisschlid1, string Cpreisschlid2, decimal Npreisabh1, decimal Npreisabh2) {
        var p_Npreisabh1 = new OracleParameter();
        var p_Npreisabh2 = new OracleParameter();
        await PackageCall("Getabhpreise", context)
        .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
        .AddInParam("Npreisorg", OracleDbType.Number, Npreisorg)
        .AddInParam("Naufruf", OracleDbType.Number, Naufruf)
        .AddInParam("Cpreisschlid1", OracleDbType.Char, 14, Cpreisschlid1)
        .AddInParam("Cpreisschlid2", OracleDbType.Char, 14, Cpreisschlid2)
        .AddInOutParam("Npreisabh1", OracleDbType.Number, Npreisabh1, out p_Npreisabh1)
        .AddInOutParam("Npreisabh2", OracleDbType.Number, Npreisabh2, out p_Npreisabh2)
        .ExecuteAsync();
        // By position, Value receives the returned Npreisabh1 and Left receives the returned
        // Npreisabh2. The names in this literal do not reach the caller.
        return (
            Npreisabh1: p_Npreisabh1.AsNullableDecimal(),
            Npreisabh2: p_Npreisabh2.AsNullableDecimal()
        );
    }
    /// <summary>
    /// The price date is sent as a VARCHAR string, not as a date, so its text must be in a form the
    /// database routine accepts. The function's VARCHAR return value is passed back as a nullable
    /// string.
    /// </summary>
    public async Task<string?> GetaktpreismitstaffelAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, int? p_Preisebene, string p_Preisdatum) {
        var returnValue = new OracleParameter();
        await PackageCall("Getaktpreismitstaffel", context)
        .AddReturnParam(OracleDbType.VarChar, out returnValue)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
        .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
        .AddInParam("p_Preisebene", OracleDbType.Number, p_Preisebene)
        .AddInParam("p_Preisdatum", OracleDbType.VarChar, p_Preisdatum)
        .ExecuteAsync();
        return returnValue.AsNullableString();
    }
    /// <summary>
    /// A single 14-character price id goes in. The routine's NUMBER return value comes back as
    /// decimal?, which is null when the function returns NULL.
    /// </summary>
    public async Task<decimal?> GetaufschlagAsync(DbContext context, string Cpreisid) {
        var returnValue = new OracleParameter();
        await PackageCall("Getaufschlag", context)
        .AddReturnParam(OracleDbType.Number, out returnValue)
        .AddInParam("Cpreisid", OracleDbType.Char, 14, Cpreisid)
        .ExecuteAsync();
        return returnValue.AsNullableDecimal();
    }
    /// <summary>
    /// Unlike GetdefaultekpreisebeneAsync, the price level here is a non-nullable int, so a value
    /// is always bound. The date is again passed as a string.
    /// </summary>
    public async Task<decimal?> GetdefaultekpreisAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, int p_Preisebene) {
        var returnValue = new OracleParameter();
        await PackageCall("Getdefaultekpreis", context)
        .AddReturnParam(OracleDbType.Number, out returnValue)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
        .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
        .AddInParam("p_Preisdatum", OracleDbType.VarChar, p_Preisdatum)
        .AddInParam("p_Preisebene", OracleDbType.Number, p_Preisebene)
        .ExecuteAsync();
        return returnValue.AsNullableDecimal();
    }
    /// <summary>
    /// The VAT-inclusive flag is a bool? but is bound as an Oracle NUMBER, and the quantity is a
    /// double? bound the same way.
    /// </summary>
    public async Task<decimal?> GetdefaultekpreisebeneAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool? p_Mwstinkl, int? p_Ebene) {
        var returnValue = new OracleParameter();
        await PackageCall("Getdefaultekpreisebene", context)
        .AddReturnParam(OracleDbType.Number, out returnValue)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
        .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
        .AddInParam("p_Preisdatum", OracleDbType.VarChar, p_Preisdatum)
        .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
        .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
        .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
        .ExecuteAsync();
        return returnValue.AsNullableDecimal();
    }
    /// <summary>
    /// This variant also takes a unit-of-measure id as a 14-character CHAR. The quantity is bound
    /// as a NUMBER.
    /// </summary>
    public async Task<decimal?> GetdefaultekpreismengeAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, string p_Massid) {
        var returnValue = new OracleParameter();
        await PackageCall("Getdefaultekpreismenge", context)
        .AddReturnParam(OracleDbType.Number, out returnValue)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
        .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
        .AddInParam("p_Preisdatum", OracleDbType.VarChar, p_Preisdatum)
        .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
        .AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
        .ExecuteAsync();
        return returnValue.AsNullableDecimal();
    }
    /// <summary>
    /// This method calls the procedure "Getdefaultpreis", not a function. The price comes from the
    /// out parameter p_Preisbetrag, which is bound between the inputs in the order listed below.
    /// The rounding value goes in as an Oracle NUMBER.
    /// </summary>
    public async Task<decimal?> Getdefaultpreis1Async(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Preisdatum, double? p_Preisabmenge, bool p_Mwstinkl, int p_Ebene, int p_Preisherkunfttyp, int p_Preiseinheit, string p_Massid, decimal p_Rundung) {
        var p_Preisbetrag = new OracleParameter();
        await PackageCall("Getdefaultpreis", context)
        .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
        .AddInParam("p_Waehrid", OracleDbType.Char, 14, p_Waehrid)
        .AddInParam("p_Preisschlid", OracleDbType.Char, 14, p_Preisschlid)
        .AddInParam("p_Preisdatum", OracleDbType.VarChar, p_Preisdatum)
        .AddInParam("p_Preisabmenge", OracleDbType.Number, p_Preisabmenge)
        .AddInParam("p_Mwstinkl", OracleDbType.Number, p_Mwstinkl)
        .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
        .AddOutParam("p_Preisbetrag", OracleDbType.Number, out p_Preisbetrag)
        .AddInParam("p_Preisherkunfttyp", OracleDbType.Number, p_Preisherkunfttyp)
        .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
        .AddInParam("p_Massid", OracleDbType.Char, 14, p_Massid)
        .AddInParam("p_Rundung", OracleDbType.Number, p_Rundung)
        .ExecuteAsync();
        // If the procedure leaves p_Preisbetrag NULL, the caller receives null and not zero.
        return p_Preisbetrag.AsNullableDecimal();
    }
}
