/*
 * Each public method wraps one function of an Oracle package by the same pattern. PackageCall
 * names the function and takes the caller's DbContext, a return parameter is added and captured
 * through an out variable, and the inputs are added in the order of the function's parameters.
 * Awaiting ExecuteAsync runs the call, and only then is the captured return parameter read and
 * converted. The methods share no state beyond the context passed to each, so they can be called
 * in any order.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackSeriennummern : IPackSeriennummern
{
    /// <summary>
    /// Returns the Number result of Getbestand as a nullable decimal. The four string keys go in as
    /// inputs, and any of them may be null.
    /// </summary>
    public async Task<decimal?> GetbestandAsync(DbContext context, string? Cfirmaid, string? Csnid, string? Cdepotid,
        string? Cstellplatz)
    {
        // Each input parameter is named with nameof, so renaming a C# parameter changes the name
        // passed to AddInParam. The last input is NVarchar2 with length 20, while the other keys
        // are Varchar2 with lengths 3 or 14.
        var oraReturn = PackageCall("Getbestand", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(Cfirmaid), OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam(nameof(Csnid), OracleDbType.Varchar2, 14, Csnid)
            .AddInParam(nameof(Cdepotid), OracleDbType.Varchar2, 14, Cdepotid)
            .AddInParam(nameof(Cstellplatz), OracleDbType.NVarchar2, 20, Cstellplatz);

        // This must complete before returnParam is read, since the output value is only filled in
        // by the executed call.
        await oraReturn.ExecuteAsync();

        // A database NULL comes back as null rather than zero, which lets callers tell a missing
        // result from a zero count.
        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetbestandstplsummenAsync(DbContext context, string? p_Firmaid, string? p_Snid,
        string? p_Depotid, string? p_Stplid)
    {
        // This follows the same input shape as Getbestand, except that the fourth key is Varchar2
        // with length 14 instead of NVarchar2 with length 20.
        var oraReturn = PackageCall("Getbestandstplsummen", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Varchar2, 3, p_Firmaid)
            .AddInParam(nameof(p_Snid), OracleDbType.Varchar2, 14, p_Snid)
            .AddInParam(nameof(p_Depotid), OracleDbType.Varchar2, 14, p_Depotid)
            .AddInParam(nameof(p_Stplid), OracleDbType.Varchar2, 14, p_Stplid);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetdiffzaehlerstandAsync(DbContext context, string? p_Snid, string? p_Zaehltypid,
        DateTime p_Startdatum, DateTime p_Enddatum, decimal? p_Berechneersteletzte)
    {
        // No length is given for the string inputs here. The two DateTime values are bound as
        // OracleDbType.Date, which keeps the time to the second but drops fractional seconds.
        var oraReturn = PackageCall("Getdiffzaehlerstand", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(p_Snid), OracleDbType.Varchar2, p_Snid)
            .AddInParam(nameof(p_Zaehltypid), OracleDbType.Varchar2, p_Zaehltypid)
            .AddInParam(nameof(p_Startdatum), OracleDbType.Date, p_Startdatum)
            .AddInParam(nameof(p_Enddatum), OracleDbType.Date, p_Enddatum)
            .AddInParam(nameof(p_Berechneersteletzte), OracleDbType.Number, p_Berechneersteletzte);

        await oraReturn.ExecuteAsync();
        return returnParam.AsNullableDecimal();
    }

    /// <summary>
    /// The twin of GetdiffzaehlerstandAsync that takes the start and end dates as strings. They are
    /// sent as NVarchar2, so their format is interpreted by the database function, not by this
    /// code.
    /// </summary>
    public async Task<decimal?> Getdiffzaehlerstand_VoAsync(DbContext context, string? p_Snid, string? p_Zaehltypid,
        string? p_Startdatum, string? p_Enddatum, decimal? p_Berechneersteletzte)
    {
        var oraReturn = PackageCall("Getdiffzaehlerstand_Vo", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(p_Snid), OracleDbType.Varchar2, p_Snid)
            .AddInParam(nameof(p_Zaehltypid), OracleDbType.Varchar2, p_Zaehltypid)
            .AddInParam(nameof(p_Startdatum), OracleDbType.NVarchar2, p_Startdatum)
            .AddInParam(nameof(p_Enddatum), OracleDbType.NVarchar2, p_Enddatum)
            .AddInParam(nameof(p_Berechneersteletzte), OracleDbType.Number, p_Berechneersteletzte);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetfarbseitengedrucktAsync(DbContext context, string? Csnid, decimal Ntonertyp,
        DateTime Daktuellesdatum)
    {
        // The date is bound as TimeStamp, so fractional seconds are kept, unlike the Date inputs
        // of the interval methods.
        var oraReturn = PackageCall("Getfarbseitengedruckt", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(Csnid), OracleDbType.Varchar2, 14, Csnid)
            .AddInParam(nameof(Ntonertyp), OracleDbType.Number, Ntonertyp)
            .AddInParam(nameof(Daktuellesdatum), OracleDbType.TimeStamp, Daktuellesdatum);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetgesamtseitenAsync(DbContext context, string? Csnid, decimal Nsntonertyp)
    {
        // Only the serial id and the numeric type are passed, and the id goes in without a length.
        var oraReturn = PackageCall("Getgesamtseiten", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(Csnid), OracleDbType.Varchar2, Csnid)
            .AddInParam(nameof(Nsntonertyp), OracleDbType.Number, Nsntonertyp);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetintervallseitengedrucktAsync(DbContext context, string? p_Snid, int p_Sntonertyp,
        DateTime p_Startdatum, DateTime p_Enddatum)
    {
        // The int type value is sent as an Oracle Number, the same as the decimal type inputs of
        // the other methods.
        var oraReturn = PackageCall("Getintervallseitengedruckt", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(p_Snid), OracleDbType.Varchar2, 14, p_Snid)
            .AddInParam(nameof(p_Sntonertyp), OracleDbType.Number, p_Sntonertyp)
            .AddInParam(nameof(p_Startdatum), OracleDbType.Date, p_Startdatum)
            .AddInParam(nameof(p_Enddatum), OracleDbType.Date, p_Enddatum);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetintervallseitengedrucktvoAsync(DbContext context, string? p_Snid, int p_Sntonertyp,
        string? p_Startdatum, string? p_Enddatum)
    {
        // The string form of the interval call, where the start and end go in as NVarchar2 text.
        var oraReturn = PackageCall("Getintervallseitengedrucktvo", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(p_Snid), OracleDbType.Varchar2, 14, p_Snid)
            .AddInParam(nameof(p_Sntonertyp), OracleDbType.Number, p_Sntonertyp)
            .AddInParam(nameof(p_Startdatum), OracleDbType.NVarchar2, p_Startdatum)
            .AddInParam(nameof(p_Enddatum), OracleDbType.NVarchar2, p_Enddatum);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    public async Task<decimal?> GetletztenzaehlerstandAsync(DbContext context, string? Csntonerid, decimal Ntonertyp)
    {
        // The id parameter here is Csntonerid rather than Csnid, and it still has length 14.
        var oraReturn = PackageCall("Getletztenzaehlerstand", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(Csntonerid), OracleDbType.Varchar2, 14, Csntonerid)
            .AddInParam(nameof(Ntonertyp), OracleDbType.Number, Ntonertyp);

        await oraReturn.ExecuteAsync();

        return returnParam.AsNullableDecimal();
    }

    /// <summary>
    /// Returns the function's Varchar2 result together with the final value of the in-out error
    /// string. The caller's p_Errorstring is sent in and replaced by whatever value the function
    /// leaves in it.
    /// </summary>
    public async Task<(string? newSerienNummer, string? error)> GetnewseriennummerAsync(DbContext context, string? p_Firmaid,
        string? p_Artid, string? p_Benid, string? p_Errorstring)
    {
        var oraReturn = PackageCall("Getnewseriennummer", context)
            .AddReturnParam(OracleDbType.Varchar2, out var returnParam)
            .AddInParam(nameof(p_Firmaid), OracleDbType.Varchar2, p_Firmaid)
            .AddInParam(nameof(p_Artid), OracleDbType.Varchar2, p_Artid)
            .AddInParam(nameof(p_Benid), OracleDbType.Varchar2, p_Benid)
            .AddInOutParam(nameof(p_Errorstring), OracleDbType.NVarchar2, p_Errorstring, out var errorParam);

        await oraReturn.ExecuteAsync();

        // Both parts of the tuple are read only after ExecuteAsync, and either part can be null.
        return (returnParam.AsNullableString(), errorParam.AsNullableString());
    }


    public async Task<decimal?> GetseitenanzahlAsync(DbContext context, string? p_Snid, decimal p_Sntonertyp,
        DateTime p_Datum)
    {
        // This binds a single point in time as TimeStamp, together with the serial id and the
        // numeric type.
        var oraReturn = PackageCall("Getseitenanzahl", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam(nameof(p_Snid), OracleDbType.Varchar2, p_Snid)
            .AddInParam(nameof(p_Sntonertyp), OracleDbType.Number, p_Sntonertyp)
            .AddInParam(nameof(p_Datum), OracleDbType.TimeStamp, p_Datum);

        await oraReturn.ExecuteAsync();

        // The result is converted the same way as in the other numeric methods, so a NULL becomes
        // null.
        return returnParam.AsNullableDecimal();
    }
}
