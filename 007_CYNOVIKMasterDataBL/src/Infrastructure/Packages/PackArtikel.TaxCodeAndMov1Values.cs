/*
 * Wraps calls to Oracle database package routines that read article data, each built with the same
 * PackageCall fluent chain on the caller's DbContext. Every method declares OracleParameter
 * locals, registers them as return, output or in-out parameters alongside its typed inputs, awaits
 * ExecuteAsync, and only afterwards converts the filled parameters into nullable .NET values. The
 * two Getmwstid overloads differ by one extra input, and Getvalueartikel4mov1Async gathers many
 * output parameters into one named tuple.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackArtikel : IPackArtikel
{
#pragma warning disable CS1591

    /// <summary>
    /// Sends two fixed-length Char inputs (Cfirmaid sized 3, Cartid sized 14) to the routine
    /// "Getmwstid" and returns the routine's own return value, read as Char.
    /// </summary>
    public async Task<string> Getmwstid(DbContext context, string Cfirmaid, string Cartid)
    {
        // Declared nullable because AddReturnParam assigns it through its out argument; it only
        // holds the routine's result once ExecuteAsync has completed.
        OracleParameter? Cmwstid = null;
        await PackageCall("Getmwstid", context)
            .AddReturnParam(OracleDbType.Char, out Cmwstid)
            .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
            .ExecuteAsync();
        // The null-forgiving operator affects only compile-time checks, so whatever
        // AsNullableString yields, null included, reaches the caller unchanged.
        return Cmwstid.AsNullableString()!;
    }

    /// <summary>
    /// Sends the same call as the three-argument overload, plus Cartmwstid as a further Char input
    /// sized 14, to the same routine name.
    /// </summary>
    public async Task<string> Getmwstid(DbContext context, string Cfirmaid, string Cartid, string Cartmwstid)
    {
        OracleParameter? Cmwstid = null;
        await PackageCall("Getmwstid", context)
            .AddReturnParam(OracleDbType.Char, out Cmwstid)
            .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
            .AddInParam("Cartmwstid", OracleDbType.Char, 14, Cartmwstid)
            .ExecuteAsync();
        return Cmwstid.AsNullableString()!;
    }

    /// <summary>
    /// Unlike Getmwstid, the return value is read as VarChar, and p_Default is passed without a
    /// size while the other Char inputs are sized 14, 14 and 3.
    /// </summary>
    public async Task<string> Getvaluearteigwert(DbContext context, string p_Artid, string p_Eigid, string p_Default, string p_Sprid)
    {
        // The local shares the method's name, so inside this method that name refers to the
        // parameter object rather than the method.
        OracleParameter? Getvaluearteigwert = null;
        await PackageCall("Getvaluearteigwert", context)
            .AddReturnParam(OracleDbType.VarChar, out Getvaluearteigwert)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Eigid", OracleDbType.Char, 14, p_Eigid)
            .AddInParam("p_Default", OracleDbType.Char, p_Default)
            .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
            .ExecuteAsync();
        return Getvaluearteigwert.AsNullableString()!;
    }

    /// <summary>
    /// Returns a 29-element tuple filled from output parameters of the routine
    /// "Getvalueartikel4mov"; no return parameter is registered, so every result comes from out or
    /// in-out parameters.
    /// </summary>
    public async Task<(string? Carttxtnumfeld, string? Cartkode, string? Cartbezeichnung, string? Cbeschreibung, string? Cmassid, string? Cmwstid, string? Ckontoid, int? Nartsummenfeld, decimal? Nlizenz, string? Cmassidexakt, string? Cmassidvpk1, string? Cmassidvpk2, int? Ngewichteinheit, double? Ngewichtnetto, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung, string? Ckoaid, string? Ckoeid, string? Cvtsid, string? Czktrid, string? Ckundegargrpid, string? Cherstellergargrpid, string? Clieferantgargrpid, string? Cartnumnummer)> Getvalueartikel4mov1Async(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart, string Cdokdatum, string? Csprid, string? Ckorrsprid, string? Cstgrpid, string? Carttxtnumfeld)
    {
        // The trailing underscore is needed because a local cannot reuse the method parameter name
        // Carttxtnumfeld: the parameter supplies the value sent in, and this local receives the
        // value the routine writes back.
        OracleParameter? Carttxtnumfeld_ = null;
        OracleParameter? Cartkode = null;
        OracleParameter? Cartbezeichnung = null;
        OracleParameter? Cbeschreibung = null;
        OracleParameter? Cmassid = null;
        OracleParameter? Cmwstid = null;
        OracleParameter? Ckontoid = null;
        OracleParameter? Nartsummenfeld = null;
        OracleParameter? Nlizenz = null;
        OracleParameter? Cmassidexakt = null;
        OracleParameter? Cmassidvpk1 = null;
        OracleParameter? Cmassidvpk2 = null;
        OracleParameter? Ngewichteinheit = null;
        OracleParameter? Ngewichtnetto = null;
        OracleParameter? Ngewichttara = null;
        OracleParameter? Ngewichtbrutto = null;
        OracleParameter? Nvolumeneinheit = null;
        OracleParameter? Nvolumen = null;
        OracleParameter? Numrechnung = null;
        OracleParameter? Numrechnung2 = null;
        OracleParameter? Neinheitenverpackung = null;
        OracleParameter? Ckoaid = null;
        OracleParameter? Ckoeid = null;
        OracleParameter? Cvtsid = null;
        OracleParameter? Czktrid = null;
        OracleParameter? Ckundegargrpid = null;
        OracleParameter? Cherstellergargrpid = null;
        OracleParameter? Clieferantgargrpid = null;
        OracleParameter? Cartnumnummer = null;
        // Ndokart is a decimal sent as Number and Cdokdatum is a string sent as VarChar, not as a
        // date type. The output parameters are registered in the same order as the tuple elements,
        // so adding or removing one means changing the tuple type, the locals, this chain and the
        // return statement together.
        await PackageCall("Getvalueartikel4mov", context)
            .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
            .AddInParam("Ckunid", OracleDbType.Char, 14, Ckunid)
            .AddInParam("Cliefid", OracleDbType.Char, 14, Cliefid)
            .AddInParam("Cwaehrid", OracleDbType.Char, 14, Cwaehrid)
            .AddInParam("Ndokart", OracleDbType.Number, Ndokart)
            .AddInParam("Cdokdatum", OracleDbType.VarChar, Cdokdatum)
            .AddInParam("Csprid", OracleDbType.VarChar, Csprid)
            .AddInParam("Ckorrsprid", OracleDbType.VarChar, Ckorrsprid)
            .AddInParam("Cstgrpid", OracleDbType.VarChar, Cstgrpid)
            .AddInOutParam("Carttxtnumfeld", OracleDbType.VarChar, Carttxtnumfeld, out Carttxtnumfeld_)
            .AddOutParam("Cartkode", OracleDbType.Char, out Cartkode)
            .AddOutParam("Cartbezeichnung", OracleDbType.VarChar, out Cartbezeichnung)
            .AddOutParam("Cbeschreibung", OracleDbType.VarChar, out Cbeschreibung)
            .AddOutParam("Cmassid", OracleDbType.Char, out Cmassid)
            .AddOutParam("Cmwstid", OracleDbType.Char, out Cmwstid)
            .AddOutParam("Ckontoid", OracleDbType.Char, out Ckontoid)
            .AddOutParam("Nartsummenfeld", OracleDbType.Number, out Nartsummenfeld)
            .AddOutParam("Nlizenz", OracleDbType.Number, out Nlizenz)
            .AddOutParam("Cmassidexakt", OracleDbType.Char, out Cmassidexakt)
            .AddOutParam("Cmassidvpk1", OracleDbType.Char, out Cmassidvpk1)
            .AddOutParam("Cmassidvpk2", OracleDbType.Char, out Cmassidvpk2)
            .AddOutParam("Ngewichteinheit", OracleDbType.Number, out Ngewichteinheit)
            .AddOutParam("Ngewichtnetto", OracleDbType.Number, out Ngewichtnetto)
            .AddOutParam("Ngewichttara", OracleDbType.Number, out Ngewichttara)
            .AddOutParam("Ngewichtbrutto", OracleDbType.Number, out Ngewichtbrutto)
            .AddOutParam("Nvolumeneinheit", OracleDbType.Number, out Nvolumeneinheit)
            .AddOutParam("Nvolumen", OracleDbType.Number, out Nvolumen)
            .AddOutParam("Numrechnung", OracleDbType.Number, out Numrechnung)
            .AddOutParam("Numrechnung2", OracleDbType.Number, out Numrechnung2)
            .AddOutParam("Neinheitenverpackung", OracleDbType.Number, out Neinheitenverpackung)
            .AddOutParam("Ckoaid", OracleDbType.Char, out Ckoaid)
            .AddOutParam("Ckoeid", OracleDbType.Char, out Ckoeid)
            .AddOutParam("Cvtsid", OracleDbType.Char, out Cvtsid)
            .AddOutParam("Czktrid", OracleDbType.Char, out Czktrid)
            .AddOutParam("Ckundegargrpid", OracleDbType.Char, out Ckundegargrpid)
            .AddOutParam("Cherstellergargrpid", OracleDbType.Char, out Cherstellergargrpid)
            .AddOutParam("Clieferantgargrpid", OracleDbType.Char, out Clieferantgargrpid)
            .AddOutParam("Cartnumnummer", OracleDbType.Char, out Cartnumnummer)
            .ExecuteAsync();
        // Oracle Number outputs are read into different .NET types: Nartsummenfeld,
        // Ngewichteinheit and Nvolumeneinheit as int?; Nlizenz, Nvolumen, Numrechnung and
        // Numrechnung2 as decimal?; the three weights and Neinheitenverpackung as double?. For
        // example, Ngewichtnetto and Nvolumen are both registered as Number, yet they come back as
        // double? and decimal? respectively. The in-out value comes first, taken from
        // Carttxtnumfeld_ rather than from the input argument.
        return (Carttxtnumfeld_.AsNullableString()!, Cartkode.AsNullableString()!, Cartbezeichnung.AsNullableString()!, Cbeschreibung.AsNullableString()!, Cmassid.AsNullableString()!, Cmwstid.AsNullableString()!, Ckontoid.AsNullableString()!, Nartsummenfeld.AsNullableInt(), Nlizenz.AsNullableDecimal(), Cmassidexakt.AsNullableString()!, Cmassidvpk1.AsNullableString()!, Cmassidvpk2.AsNullableString()!, Ngewichteinheit.AsNullableInt(), Ngewichtnetto.AsNullableDouble(), Ngewichttara.AsNullableDouble(), Ngewichtbrutto.AsNullableDouble(), Nvolumeneinheit.AsNullableInt(), Nvolumen.AsNullableDecimal(), Numrechnung.AsNullableDecimal(), Numrechnung2.AsNullableDecimal(), Neinheitenverpackung.AsNullableDouble(), Ckoaid.AsNullableString()!, Ckoeid.AsNullableString()!, Cvtsid.AsNullableString()!, Czktrid.AsNullableString()!, Ckundegargrpid.AsNullableString()!, Cherstellergargrpid.AsNullableString()!, Clieferantgargrpid.AsNullableString()!, Cartnumnummer.AsNullableString()!);
    }

#pragma warning restore CS1591
}
