/*
 * Wraps database package routines that look up article-related values. Each method follows the
 * same sequence: PackageCall names the routine on the given DbContext, AddInParam binds typed
 * inputs, and AddOutParam or AddReturnParam registers result slots. ExecuteAsync then runs the
 * call, and the registered OracleParameter objects are read back through AsNullable conversions.
 * Lookups with several results return a named tuple built from out parameters; single-value
 * lookups return the routine's NVarchar2 return value as a nullable string. No state is shared
 * between calls, but within each method the parameters are read only after ExecuteAsync has been
 * awaited.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackArtikel : IPackArtikel
{
    /// <summary>
    /// Fetches eleven values from one Getvalueartikelmasseinheit call and returns them in the order
    /// the out parameters are registered below. Each slot is converted by its own AsNullable helper
    /// into a nullable tuple element.
    /// </summary>
    public async Task<(string? Cmassidvpk1, string? Cmassidvpk2, int? Ngewichteinheit, double? Ngewichtnetto, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung)> Getvalueartikelmasseinheit2Async(DbContext context,
        string Cfirmaid, string Cartid, string Cmassid, decimal Ndokart, string Csprid)
    {
        // These are declared without a value because the out arguments of the AddOutParam calls
        // below assign them, which lets the compiler accept reading them after the chain.
        OracleParameter Cmassidvpk1Param;
        OracleParameter Cmassidvpk2Param;
        OracleParameter NgewichteinheitParam;
        OracleParameter NgewichtnettoParam;
        OracleParameter NgewichttaraParam;
        OracleParameter NgewichtbruttoParam;
        OracleParameter NvolumeneinheitParam;
        OracleParameter NvolumenParam;
        OracleParameter NumrechnungParam;
        OracleParameter Numrechnung2Param;
        OracleParameter NeinheitenverpackungParam;

        // Cfirmaid, Cartid and Cmassid are bound as fixed-width Char of sizes 3, 14 and 14. Csprid
        // goes as NVarchar2 without a size, and Ndokart goes as Number.
        await PackageCall("Getvalueartikelmasseinheit", context)
            .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
            .AddInParam("Cmassid", OracleDbType.Char, 14, Cmassid)
            .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
            .AddInParam("Csprid", OracleDbType.NVarchar2, Csprid)
            .AddOutParam("Cmassidvpk1", OracleDbType.Char, out Cmassidvpk1Param)
            .AddOutParam("Cmassidvpk2", OracleDbType.Char, out Cmassidvpk2Param)
            .AddOutParam("Ngewichteinheit", OracleDbType.Number, out NgewichteinheitParam)
            .AddOutParam("Ngewichtnetto", OracleDbType.Number, out NgewichtnettoParam)
            .AddOutParam("Ngewichttara", OracleDbType.Number, out NgewichttaraParam)
            .AddOutParam("Ngewichtbrutto", OracleDbType.Number, out NgewichtbruttoParam)
            .AddOutParam("Nvolumeneinheit", OracleDbType.Number, out NvolumeneinheitParam)
            .AddOutParam("Nvolumen", OracleDbType.Number, out NvolumenParam)
            .AddOutParam("Numrechnung", OracleDbType.Number, out NumrechnungParam)
            .AddOutParam("Numrechnung2", OracleDbType.Number, out Numrechnung2Param)
            .AddOutParam("Neinheitenverpackung", OracleDbType.Number, out NeinheitenverpackungParam)
            .ExecuteAsync();

        // Number outputs are split by target type: Ngewichteinheit and Nvolumeneinheit become int,
        // the weights and Neinheitenverpackung become double, and Nvolumen plus both Numrechnung
        // factors become decimal. A change to any of these types must be made both here and in the
        // tuple signature.
        return (
            Cmassidvpk1Param.AsNullableString(),
            Cmassidvpk2Param.AsNullableString(),
            NgewichteinheitParam.AsNullableInt(),
            NgewichtnettoParam.AsNullableDouble(),
            NgewichttaraParam.AsNullableDouble(),
            NgewichtbruttoParam.AsNullableDouble(),
            NvolumeneinheitParam.AsNullableInt(),
            NvolumenParam.AsNullableDecimal(),
            NumrechnungParam.AsNullableDecimal(),
            Numrechnung2Param.AsNullableDecimal(),
            NeinheitenverpackungParam.AsNullableDouble()
        );
    }

    /// <summary>
    /// This is a function-style lookup: the result comes from a return parameter registered ahead
    /// of the inputs. Every argument, including p_Ebene and p_Modus, may be null.
    /// </summary>
    public async Task<string?> GetvalueartikelmatrixAsync(DbContext context, string? p_Artmatrixid, decimal? p_Ebene,
        decimal? p_Modus, string? p_Default, string? p_Sprid)
    {
        // AddReturnParam assigns this through out, but it holds the routine's value only once
        // ExecuteAsync has completed.
        OracleParameter ReturnValue;

        await PackageCall("Getvalueartikelmatrix", context)
            .AddReturnParam(OracleDbType.NVarchar2, out ReturnValue)
            .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
            .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .ExecuteAsync();

        // This is read after the awaited ExecuteAsync, and the NVarchar2 return value is handed
        // back as a nullable string.
        return ReturnValue.AsNullableString();
    }

    /// <summary>
    /// Same shape as GetvalueartikelmatrixAsync, but without a language argument and with a
    /// non-nullable p_Modus, so a mode value is always sent.
    /// </summary>
    public async Task<string?> GetvalueartikelnummernAsync(DbContext context, string? p_Artid, string? p_Feld,
        decimal p_Modus, string? p_Default)
    {
        OracleParameter ReturnValue;

        await PackageCall("Getvalueartikelnummern", context)
            .AddReturnParam(OracleDbType.NVarchar2, out ReturnValue)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .ExecuteAsync();

        return ReturnValue.AsNullableString();
    }

    /// <summary>
    /// Extends the GetvalueartikelnummernAsync pattern with p_Sprid: the key is sent as Char of
    /// size 14 and the language as Char of size 3.
    /// </summary>
    public async Task<string?> GetvalueeigenschaftenAsync(DbContext context, string? p_Eigid, string? p_Feld,
        decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        OracleParameter ReturnValue;

        await PackageCall("Getvalueeigenschaften", context)
            .AddReturnParam(OracleDbType.NVarchar2, out ReturnValue)
            .AddInParam("p_Eigid", OracleDbType.Char, 14, p_Eigid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .ExecuteAsync();

        return ReturnValue.AsNullableString();
    }

    /// <summary>
    /// Same argument layout as GetvalueeigenschaftenAsync, keyed by p_Gefahrid instead of p_Eigid.
    /// </summary>
    public async Task<string?> GetvaluegefahrenklassenAsync(DbContext context, string? p_Gefahrid, string? p_Feld,
        decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        OracleParameter ReturnValue;

        await PackageCall("Getvaluegefahrenklassen", context)
            .AddReturnParam(OracleDbType.NVarchar2, out ReturnValue)
            .AddInParam("p_Gefahrid", OracleDbType.Char, 14, p_Gefahrid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .ExecuteAsync();

        return ReturnValue.AsNullableString();
    }

    /// <summary>
    /// Same argument layout as GetvalueartikelnummernAsync, keyed by p_Herstellid, with no language
    /// argument.
    /// </summary>
    public async Task<string?> GetvalueherstellerAsync(DbContext context, string? p_Herstellid, string? p_Feld,
        decimal p_Modus, string? p_Default)
    {
        OracleParameter ReturnValue;

        await PackageCall("Getvaluehersteller", context)
            .AddReturnParam(OracleDbType.NVarchar2, out ReturnValue)
            .AddInParam("p_Herstellid", OracleDbType.Char, 14, p_Herstellid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .ExecuteAsync();

        return ReturnValue.AsNullableString();
    }

    /// <summary>
    /// Unlike the other single-value lookups, every string argument is declared non-nullable, so
    /// the compiler warns when a caller passes a possible null.
    /// </summary>
    public async Task<string?> GetvalueintrastatgruppenAsync(DbContext context, string p_Intragrpid, string p_Feld,
        decimal p_Modus, string p_Default, string p_Sprid)
    {
        OracleParameter ReturnValue;

        await PackageCall("Getvalueintrastatgruppen", context)
            .AddReturnParam(OracleDbType.NVarchar2, out ReturnValue)
            .AddInParam("p_Intragrpid", OracleDbType.Char, 14, p_Intragrpid)
            .AddInParam("p_Feld", OracleDbType.Char, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .ExecuteAsync();

        return ReturnValue.AsNullableString();
    }

    /// <summary>
    /// Calls the same Getvaluekonto routine as Getvaluekonto2Async with identical inputs but
    /// registers only five out parameters, leaving out Csktkontoid. The two methods therefore bind
    /// different parameter lists, and each must match a parameter list the database routine
    /// accepts.
    /// </summary>
    public async Task<(string? Ckontoid, string? Ckoaid, string? Ckoeid, string? Cvtsid, string? Czktrid)>
        Getvaluekonto1Async(DbContext context,
            string Cfirmaid, string Cartid, string Cstgrpid, string Cmwstid, decimal Ndokart)
    {
        OracleParameter CkontoidParam;
        OracleParameter CkoaidParam;
        OracleParameter CkoeidParam;
        OracleParameter CvtsidParam;
        OracleParameter CzktridParam;

        // All string inputs here use NVarchar2 without sizes, unlike the fixed-width Char keys
        // used by the other lookups.
        await PackageCall("Getvaluekonto", context)
            .AddInParam("Cfirmaid", OracleDbType.NVarchar2, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.NVarchar2, Cartid)
            .AddInParam("Cstgrpid", OracleDbType.NVarchar2, Cstgrpid)
            .AddInParam("Cmwstid", OracleDbType.NVarchar2, Cmwstid)
            .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
            .AddOutParam("Ckontoid", OracleDbType.NVarchar2, out CkontoidParam)
            .AddOutParam("Ckoaid", OracleDbType.NVarchar2, out CkoaidParam)
            .AddOutParam("Ckoeid", OracleDbType.NVarchar2, out CkoeidParam)
            .AddOutParam("Cvtsid", OracleDbType.NVarchar2, out CvtsidParam)
            .AddOutParam("Czktrid", OracleDbType.NVarchar2, out CzktridParam)
            .ExecuteAsync();

        // Tuple order follows the out-parameter registration order above, and all five values are
        // strings.
        return (
            CkontoidParam.AsNullableString(),
            CkoaidParam.AsNullableString(),
            CkoeidParam.AsNullableString(),
            CvtsidParam.AsNullableString(),
            CzktridParam.AsNullableString()
        );
    }

    /// <summary>
    /// Returns six values, with Csktkontoid placed second, between Ckontoid and Ckoaid, in both the
    /// out-parameter list and the tuple. Code that reads Getvaluekonto1Async results by position
    /// therefore cannot take this tuple unchanged.
    /// </summary>
    public async Task<(string? Ckontoid, string? Csktkontoid, string? Ckoaid, string? Ckoeid, string? Cvtsid,
            string? Czktrid)>
        Getvaluekonto2Async(DbContext context,
            string Cfirmaid, string Cartid, string Cstgrpid, string Cmwstid, decimal Ndokart)
    {
        OracleParameter CkontoidParam;
        OracleParameter CsktkontoidParam;
        OracleParameter CkoaidParam;
        OracleParameter CkoeidParam;
        OracleParameter CvtsidParam;
        OracleParameter CzktridParam;

        await PackageCall("Getvaluekonto", context)
            .AddInParam("Cfirmaid", OracleDbType.NVarchar2, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.NVarchar2, Cartid)
            .AddInParam("Cstgrpid", OracleDbType.NVarchar2, Cstgrpid)
            .AddInParam("Cmwstid", OracleDbType.NVarchar2, Cmwstid)
            .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
            .AddOutParam("Ckontoid", OracleDbType.NVarchar2, out CkontoidParam)
            .AddOutParam("Csktkontoid", OracleDbType.NVarchar2, out CsktkontoidParam)
            .AddOutParam("Ckoaid", OracleDbType.NVarchar2, out CkoaidParam)
            .AddOutParam("Ckoeid", OracleDbType.NVarchar2, out CkoeidParam)
            .AddOutParam("Cvtsid", OracleDbType.NVarchar2, out CvtsidParam)
            .AddOutParam("Czktrid", OracleDbType.NVarchar2, out CzktridParam)
            .ExecuteAsync();

        // Each element is converted separately, so one null output does not affect the others.
        return (
            CkontoidParam.AsNullableString(),
            CsktkontoidParam.AsNullableString(),
            CkoaidParam.AsNullableString(),
            CkoeidParam.AsNullableString(),
            CvtsidParam.AsNullableString(),
            CzktridParam.AsNullableString()
        );
    }
}
