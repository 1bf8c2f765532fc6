/*
 * Wraps Oracle package functions for article unit, supplier and tax-code lookups as async methods
 * on the partial PackArtikel class. Every method follows the same path: it starts a call with
 * PackageCall, registers the function's return value first, adds each argument with its Oracle
 * type (and a fixed length for most Char arguments), awaits ExecuteAsync, and then converts the
 * return parameter to a nullable decimal or string. No state is shared between methods beyond the
 * DbContext the caller passes in.
 */
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackArtikel : IPackArtikel
{
    /// <summary>
    /// Calls the package function "Getbewvolumen" with three Char identifiers and returns its
    /// numeric result, which may be null.
    /// </summary>
    public async Task<decimal?> GetbewvolumenAsync(
        DbContext context,
        string p_Artid,
        string p_Massid,
        string p_Massidvpk1
    )
    {
        // Unlike most calls in this file, the Char arguments here are added without a length.
        await PackageCall("Getbewvolumen", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, p_Artid)
            .AddInParam(nameof(p_Massid), OracleDbType.Char, p_Massid)
            .AddInParam(nameof(p_Massidvpk1), OracleDbType.Char, p_Massidvpk1)
            .ExecuteAsync();
        // The result parameter is read only after ExecuteAsync has been awaited.
        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Geteinheitenverpackung" with four string identifiers and returns its numeric result
    /// or null.
    /// </summary>
    public async Task<decimal?> GeteinheitenverpackungAsync(
        DbContext context,
        string p_Artid,
        string p_Artmatrixid,
        string p_Massid,
        string p_Depotid
    )
    {
        // This call binds its arguments as VarChar with no length, whereas most other calls here
        // use fixed-length Char.
        await PackageCall("Geteinheitenverpackung", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Artid), OracleDbType.VarChar, p_Artid)
            .AddInParam(nameof(p_Artmatrixid), OracleDbType.VarChar, p_Artmatrixid)
            .AddInParam(nameof(p_Massid), OracleDbType.VarChar, p_Massid)
            .AddInParam(nameof(p_Depotid), OracleDbType.VarChar, p_Depotid)
            .ExecuteAsync();

        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Gethauptlieferantid" for an article and Firmaid pair and returns the function's
    /// VarChar result as a nullable string.
    /// </summary>
    public async Task<string?> GethauptlieferantidAsync(
        DbContext context,
        string p_Artid,
        string p_Firmaid
    )
    {
        // The lengths are 14 for article identifiers and 3 for Firmaid, a pattern repeated across
        // the file.
        await PackageCall("Gethauptlieferantid", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, 14, p_Artid)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .ExecuteAsync();

        return p_ResultParam.AsNullableString();
    }

    /// <summary>
    /// Calls "Gethauptmasseinheitbetrag", passing p_Betrag as an Oracle Number, and returns the
    /// converted number or null.
    /// </summary>
    public async Task<decimal?> GethauptmasseinheitbetragAsync(
        DbContext context,
        string p_Firmaid,
        string p_Artid,
        string p_Massid,
        decimal p_Betrag
    )
    {
        // Its argument list matches GetmasseinheitbetragAsync exactly; the two methods differ only
        // in the package function name.
        await PackageCall("Gethauptmasseinheitbetrag", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, 14, p_Artid)
            .AddInParam(nameof(p_Massid), OracleDbType.Char, 14, p_Massid)
            .AddInParam(nameof(p_Betrag), OracleDbType.Number, p_Betrag)
            .ExecuteAsync();

        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Gethauptmasseinheitmenge" with the same shape as the Betrag variant, but sends
    /// p_Menge as the numeric argument.
    /// </summary>
    public async Task<decimal?> GethauptmasseinheitmengeAsync(
        DbContext context,
        string p_Firmaid,
        string p_Artid,
        string p_Massid,
        decimal p_Menge
    )
    {
        await PackageCall("Gethauptmasseinheitmenge", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, 14, p_Artid)
            .AddInParam(nameof(p_Massid), OracleDbType.Char, 14, p_Massid)
            .AddInParam(nameof(p_Menge), OracleDbType.Number, p_Menge)
            .ExecuteAsync();

        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Getintraartbewegung" for a Cfirmaid and Cartid pair and returns its numeric result or
    /// null.
    /// </summary>
    public async Task<decimal?> GetintraartbewegungAsync(
        DbContext context,
        string Cfirmaid,
        string Cartid
    )
    {
        // Because nameof is used, the argument names handed to AddInParam here are "Cfirmaid" and
        // "Cartid". Renaming these C# parameters changes those names too.
        await PackageCall("Getintraartbewegung", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(Cfirmaid), OracleDbType.Char, 3, Cfirmaid)
            .AddInParam(nameof(Cartid), OracleDbType.Char, 14, Cartid)
            .ExecuteAsync();

        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Getkontoidatde" with three Char identifiers and the numeric Ndokart, and returns the
    /// result as a nullable string.
    /// </summary>
    public async Task<string?> GetkontoidatdeAsync(
        DbContext context,
        string Cfirmaid,
        string Cartid,
        string Cmwstid,
        decimal Ndokart
    )
    {
        // The return parameter is declared as Char, not VarChar as in the supplier lookups, before
        // it is converted with AsNullableString.
        await PackageCall("Getkontoidatde", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter p_ResultParam)
            .AddInParam(nameof(Cfirmaid), OracleDbType.Char, 3, Cfirmaid)
            .AddInParam(nameof(Cartid), OracleDbType.Char, 14, Cartid)
            .AddInParam(nameof(Cmwstid), OracleDbType.Char, 14, Cmwstid)
            .AddInParam(nameof(Ndokart), OracleDbType.Number, Ndokart)
            .ExecuteAsync();

        return p_ResultParam.AsNullableString();
    }

    /// <summary>
    /// Calls "Getlieferantbezeichnung" for a p_Liefid and p_Firmaid pair and returns the VarChar
    /// result or null.
    /// </summary>
    public async Task<string?> GetlieferantbezeichnungAsync(
        DbContext context,
        string p_Liefid,
        string p_Firmaid
    )
    {
        await PackageCall("Getlieferantbezeichnung", context)
            .AddReturnParam(OracleDbType.VarChar, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Liefid), OracleDbType.Char, 14, p_Liefid)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .ExecuteAsync();
        return p_ResultParam.AsNullableString();
    }

    /// <summary>
    /// Calls "Getmasseinheitbetrag". Its parameters and lengths are the same as in
    /// GethauptmasseinheitbetragAsync.
    /// </summary>
    public async Task<decimal?> GetmasseinheitbetragAsync(
        DbContext context,
        string p_Firmaid,
        string p_Artid,
        string p_Massid,
        decimal p_Betrag
    )
    {
        await PackageCall("Getmasseinheitbetrag", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, 14, p_Artid)
            .AddInParam(nameof(p_Massid), OracleDbType.Char, 14, p_Massid)
            .AddInParam(nameof(p_Betrag), OracleDbType.Number, p_Betrag)
            .ExecuteAsync();

        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Getmasseinheitmenge". It mirrors GethauptmasseinheitmengeAsync except for the
    /// function name.
    /// </summary>
    public async Task<decimal?> GetmasseinheitmengeAsync(
        DbContext context,
        string p_Firmaid,
        string p_Artid,
        string p_Massid,
        decimal p_Menge
    )
    {
        await PackageCall("Getmasseinheitmenge", context)
            .AddReturnParam(OracleDbType.Number, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, 14, p_Artid)
            .AddInParam(nameof(p_Massid), OracleDbType.Char, 14, p_Massid)
            .AddInParam(nameof(p_Menge), OracleDbType.Number, p_Menge)
            .ExecuteAsync();

        return p_ResultParam.AsNullableDecimal();
    }

    /// <summary>
    /// Calls "Getmwstid" with nine Char identifiers and returns a Char result as a nullable string.
    /// </summary>
    public async Task<string?> GetmwstidAsync(
        DbContext context,
        string p_Firmaid,
        string p_Artid,
        string p_Kunid,
        string p_Kunrechntraegerid,
        string p_Kzusadrid,
        string p_Projektkzusadrid,
        string p_Korradrid,
        string p_Regid,
        string p_Fakschabid
    )
    {
        // p_Firmaid is bound with length 3, and the other eight identifiers are each bound as Char
        // with length 14.
        await PackageCall("Getmwstid", context)
            .AddReturnParam(OracleDbType.Char, out OracleParameter p_ResultParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Char, 3, p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Char, 14, p_Artid)
            .AddInParam(nameof(p_Kunid), OracleDbType.Char, 14, p_Kunid)
            .AddInParam(
                nameof(p_Kunrechntraegerid),
                OracleDbType.Char,
                14,
                p_Kunrechntraegerid
            )
            .AddInParam(nameof(p_Kzusadrid), OracleDbType.Char, 14, p_Kzusadrid)
            .AddInParam(
                nameof(p_Projektkzusadrid),
                OracleDbType.Char,
                14,
                p_Projektkzusadrid
            )
            .AddInParam(nameof(p_Korradrid), OracleDbType.Char, 14, p_Korradrid)
            .AddInParam(nameof(p_Regid), OracleDbType.Char, 14, p_Regid)
            .AddInParam(nameof(p_Fakschabid), OracleDbType.Char, 14, p_Fakschabid)
            .ExecuteAsync();

        // The return type is nullable, so callers must be ready for a null result.
        return p_ResultParam.AsNullableString();
    }
}
