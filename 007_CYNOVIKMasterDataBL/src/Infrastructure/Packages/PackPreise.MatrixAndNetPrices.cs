/*
 * Wraps Oracle package routines that return matrix prices, net prices and an article's VAT value.
 * Each method builds one PackageCall on the DbContext it is given, binds its inputs and then its
 * output or return slots, awaits ExecuteAsync, and only then reads the results.
 * Getmatrixpreis1Async and Getpreis1Async bind almost the same inputs (only the first passes
 * Npreisaktionausschluss) and the same seventeen out parameters, then convert them into a
 * seventeen-element nullable tuple. Getmatrixpreis2Async calls the same routine name as
 * Getmatrixpreis1Async, but it binds a single return value instead of out parameters.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Klasse für alle Packagecalls die sich auf Preise beziehen. (Firma,kun,klazus,art,baugr,rabgr,waehr,mwst)
/// Dies zum feiwüligen Zugriff alter Preisberechnungsabläufe (calc_pvkpos)
/// </summary>
public partial class PackPreise : IPackPreise
{
    /// <summary>
    /// Holt den Preis und gibt die besonderen Werte der Methode zurück.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="Cfirmaid"></param>
    /// <param name="Cartid"></param>
    /// <param name="Ckunid"></param>
    /// <param name="Ckzusadrid"></param>
    /// <param name="Cliefid"></param>
    /// <param name="Clzusadrid"></param>
    /// <param name="Cwaehrid"></param>
    /// <param name="Cpreislisteklaid"></param>
    /// <param name="Npreisebene"></param>
    /// <param name="Cpreisschlid"></param>
    /// <param name="Dpreisdatum"></param>
    /// <param name="Nmenge"></param>
    /// <param name="Cmassid"></param>
    /// <param name="Ninklmwst"></param>
    /// <param name="Cmwstid"></param>
    /// <param name="Nrundfakt"></param>
    /// <param name="Npreisaktionausschluss"></param>
    /// <returns></returns>
    public async Task<(
        decimal? RabattResult,
        int? NoDepLong,
        double? Rabatt1,
        double? Rabatt2,
        double? Rabatt3,
        double? Rabatt4,
        double? Rabatt5,
        string? Cpreispreisid,
        string? Cpreisaktionid,
        string? Cpreisgeotypid,
        string? Cpreisklaid,
        string? Cpreislisteklaid,
        int? Npreisgueltigkeittyp,
        int? Npreisherkunfttyp,
        double? Nzabmenge, string? Cpreisid, string? Cmengrabprecart)> Getmatrixpreis1Async(
        DbContext context,
        string? Cfirmaid,
        string? Cartid,
        string? Ckunid,
        string? Ckzusadrid,
        string? Cliefid,
        string? Clzusadrid,
        string? Cwaehrid,
        string? Cpreislisteklaid,
        int Npreisebene,
        string? Cpreisschlid,
        string? Dpreisdatum,
        decimal? Nmenge,
        string? Cmassid,
        bool Ninklmwst,
        string? Cmwstid,
        double Nrundfakt,
        decimal? Npreisaktionausschluss)
    {
        // These are left unassigned because AddOutParam hands each parameter object back through
        // out. Their Value is populated by the driver only once ExecuteAsync has finished, so they
        // must not be read before the await.
        OracleParameter Npreisbetrag;
        OracleParameter Npreispreiseinheit;
        OracleParameter Npreisrabatt1;
        OracleParameter Npreisrabatt2;
        OracleParameter Npreisrabatt3;
        OracleParameter Npreisrabatt4;
        OracleParameter Npreisrabatt5;

        // These string results are bound as Varchar2 without a declared size, unlike the inputs,
        // which carry lengths of 3 or 14. They are read back with AsNullableString.
        OracleParameter Cpreisid;
        OracleParameter Crabattid;
        OracleParameter Cpreisaktid;
        OracleParameter Cpreisidnext;
        OracleParameter Crabattidnext;

        // The two date outputs are bound as Oracle Date but are returned to callers through
        // AsNullableString, so callers receive text, not DateTime values. The two type outputs are
        // bound as Double and narrowed with AsNullableInt.
        OracleParameter Nherkunftpreistyp;
        OracleParameter Nherkunftrabatttyp;
        OracleParameter Nabmengenext;
        OracleParameter Dpreisdatumvon;
        OracleParameter Dpreisdatumbis;

        // Inputs are added first and outputs second. Cfirmaid has a declared length of 3, and
        // every other Varchar2 input has a length of 14. Npreisebene (int), Ninklmwst (bool),
        // Nmenge, Nrundfakt and Npreisaktionausschluss are all bound as Double. Dpreisdatum
        // arrives as a string but is bound as Date, so its conversion is left to the parameter
        // helper and the driver.
        await PackageCall("Getmatrixpreis", context)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Ckunid", OracleDbType.Varchar2, 14, Ckunid)
            .AddInParam("Ckzusadrid", OracleDbType.Varchar2, 14, Ckzusadrid)
            .AddInParam("Cliefid", OracleDbType.Varchar2, 14, Cliefid)
            .AddInParam("Clzusadrid", OracleDbType.Varchar2, 14, Clzusadrid)
            .AddInParam("Cwaehrid", OracleDbType.Varchar2, 14, Cwaehrid)
            .AddInParam("Cpreislisteklaid", OracleDbType.Varchar2, 14, Cpreislisteklaid)
            .AddInParam("Npreisebene", OracleDbType.Double, Npreisebene)
            .AddInParam("Cpreisschlid", OracleDbType.Varchar2, 14, Cpreisschlid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nmenge", OracleDbType.Double, Nmenge)
            .AddInParam("Cmassid", OracleDbType.Varchar2, 14, Cmassid)
            .AddInParam("Ninklmwst", OracleDbType.Double, Ninklmwst)
            .AddInParam("Cmwstid", OracleDbType.Varchar2, 14, Cmwstid)
            .AddInParam("Nrundfakt", OracleDbType.Double, Nrundfakt)
            .AddInParam("Npreisaktionausschluss", OracleDbType.Double, Npreisaktionausschluss)
            .AddOutParam("Npreisbetrag", OracleDbType.Double, out Npreisbetrag)
            .AddOutParam("Npreispreiseinheit", OracleDbType.Double, out Npreispreiseinheit)
            .AddOutParam("Npreisrabatt1", OracleDbType.Double, out Npreisrabatt1)
            .AddOutParam("Npreisrabatt2", OracleDbType.Double, out Npreisrabatt2)
            .AddOutParam("Npreisrabatt3", OracleDbType.Double, out Npreisrabatt3)
            .AddOutParam("Npreisrabatt4", OracleDbType.Double, out Npreisrabatt4)
            .AddOutParam("Npreisrabatt5", OracleDbType.Double, out Npreisrabatt5)
            .AddOutParam("Cpreisid", OracleDbType.Varchar2, out Cpreisid)
            .AddOutParam("Crabattid", OracleDbType.Varchar2, out Crabattid)
            .AddOutParam("Cpreisaktid", OracleDbType.Varchar2, out Cpreisaktid)
            .AddOutParam("Cpreisidnext", OracleDbType.Varchar2, out Cpreisidnext)
            .AddOutParam("Crabattidnext", OracleDbType.Varchar2, out Crabattidnext)
            .AddOutParam("Nherkunftpreistyp", OracleDbType.Double, out Nherkunftpreistyp)
            .AddOutParam("Nherkunftrabatttyp", OracleDbType.Double, out Nherkunftrabatttyp)
            .AddOutParam("Nabmengenext", OracleDbType.Double, out Nabmengenext)
            .AddOutParam("Dpreisdatumvon", OracleDbType.Date, out Dpreisdatumvon)
            .AddOutParam("Dpreisdatumbis", OracleDbType.Date, out Dpreisdatumbis)
            .ExecuteAsync();

        // C# assigns tuple elements by position, not by the names written here. Callers therefore
        // read Npreisbetrag as RabattResult, Npreispreiseinheit as NoDepLong and the discounts as
        // Rabatt1 to Rabatt5. Cpreisid through Crabattidnext arrive as Cpreispreisid through
        // Cpreislisteklaid, and the two origin types arrive as Npreisgueltigkeittyp and
        // Npreisherkunfttyp. Nabmengenext arrives as Nzabmenge, Dpreisdatumvon as Cpreisid and
        // Dpreisdatumbis as Cmengrabprecart.
        return (
        NpreisBetrag: Npreisbetrag.AsNullableDecimal(),
        NpreisPreisEinheit: Npreispreiseinheit.AsNullableInt(),
        NpreisRabatt1: Npreisrabatt1.AsNullableDouble(),
        NpreisRabatt2: Npreisrabatt2.AsNullableDouble(),
        NpreisRabatt3: Npreisrabatt3.AsNullableDouble(),
        NpreisRabatt4: Npreisrabatt4.AsNullableDouble(),
        NpreisRabatt5: Npreisrabatt5.AsNullableDouble(),
            cpreisid: Cpreisid.AsNullableString(),
            crabattid: Crabattid.AsNullableString(),
            cpreisaktid: Cpreisaktid.AsNullableString(),
            cpreisidnext: Cpreisidnext.AsNullableString(),
            crabattidnext: Crabattidnext.AsNullableString(),
            nherkunftpreistyp: Nherkunftpreistyp.AsNullableInt(),
            nherkunftrabatttyp: Nherkunftrabatttyp.AsNullableInt(),
                nabmengenext: Nabmengenext.AsNullableDouble(),
                dpreisdatumvon: Dpreisdatumvon.AsNullableString(),
                derkunftrabatttypbis: Dpreisdatumbis.AsNullableString()
        );
    }

    /// <summary>
    /// Holt den Nettopreis und gibt die letzten n Parameter zurück. 
    /// </summary>
    /// <param name="context"></param>
    /// <param name="Cfirmaid"></param>
    /// <param name="Cartid"></param>
    /// <param name="Ckunid"></param>
    /// <param name="Ckzusadrid"></param>
    /// <param name="Cliefid"></param>
    /// <param name="Clzusadrid"></param>
    /// <param name="Cwaehrid"></param>
    /// <param name="Cpreislisteklaid"></param>
    /// <param name="Npreisebene"></param>
    /// <param name="Cpreisschlid"></param>
    /// <param name="Dpreisdatum"></param>
    /// <param name="Nmenge"></param>
    /// <param name="Cmassid"></param>
    /// <param name="Ninklmwst"></param>
    /// <param name="Cmwstid"></param>
    /// <param name="Nrundfakt"></param>
    /// <param name="Npreisaktionausschluss"></param>
    /// <returns></returns>
    public async Task<decimal?> Getmatrixpreis2Async(DbContext context,
        string? Cfirmaid,
        string? Cartid,
        string? Ckunid,
        string? Ckzusadrid,
        string? Cliefid,
        string? Clzusadrid,
        string? Cwaehrid,
        string? Cpreislisteklaid,
        int Npreisebene,
        string? Cpreisschlid,
        string? Dpreisdatum,
        decimal? Nmenge,
        string? Cmassid,
        bool Ninklmwst,
        string? Cmwstid,
        double Nrundfakt,
        decimal? Npreisaktionausschluss)
    {
        // This holds the routine's return value. No out parameters are bound in this method, so
        // this single Double is the only result that comes back.
        OracleParameter Npreisnetto;

        // This uses the same routine name and the same seventeen inputs, sizes and types as
        // Getmatrixpreis1Async. The difference is that it registers a return slot, ahead of all
        // inputs, instead of the seventeen out parameters, so the discounts, ids, types and date
        // range are not available here.
        await PackageCall("Getmatrixpreis", context)
            .AddReturnParam(OracleDbType.Double, out Npreisnetto)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Ckunid", OracleDbType.Varchar2, 14, Ckunid)
            .AddInParam("Ckzusadrid", OracleDbType.Varchar2, 14, Ckzusadrid)
            .AddInParam("Cliefid", OracleDbType.Varchar2, 14, Cliefid)
            .AddInParam("Clzusadrid", OracleDbType.Varchar2, 14, Clzusadrid)
            .AddInParam("Cwaehrid", OracleDbType.Varchar2, 14, Cwaehrid)
            .AddInParam("Cpreislisteklaid", OracleDbType.Varchar2, 14, Cpreislisteklaid)
            .AddInParam("Npreisebene", OracleDbType.Double, Npreisebene)
            .AddInParam("Cpreisschlid", OracleDbType.Varchar2, 14, Cpreisschlid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nmenge", OracleDbType.Double, Nmenge)
            .AddInParam("Cmassid", OracleDbType.Varchar2, 14, Cmassid)
            .AddInParam("Ninklmwst", OracleDbType.Double, Ninklmwst)
            .AddInParam("Cmwstid", OracleDbType.Varchar2, 14, Cmwstid)
            .AddInParam("Nrundfakt", OracleDbType.Double, Nrundfakt)
            .AddInParam("Npreisaktionausschluss", OracleDbType.Double, Npreisaktionausschluss)
            .ExecuteAsync();

        // The value is read only after the awaited call has completed, and the Double return is
        // converted to decimal?. Callers that also need discounts or price ids must use
        // Getmatrixpreis1Async instead.
        return Npreisnetto.AsNullableDecimal();
    }

    /// <summary>
    /// Holt den mwst Wert des Artikels
    /// </summary>
    /// <param name="context"></param>
    /// <param name="p_Artid"></param>
    /// <returns></returns>
    public async Task<string?> GetmwstartikelAsync(DbContext context,
        string p_Artid)
    {
        // Despite its name, this parameter receives the Varchar2 return value of Getmwstartikel,
        // which is the article's VAT value as text, not a net price.
        OracleParameter p_Preisnetto;

        // p_Artid has a declared length of 14, matching the Cartid inputs of the price lookups. It
        // is the only input, and it follows the return slot.
        await PackageCall("Getmwstartikel", context)
            .AddReturnParam(OracleDbType.Varchar2, out p_Preisnetto)
            .AddInParam("p_Artid", OracleDbType.Varchar2, 14, p_Artid)
            .ExecuteAsync();

        // The VAT value is returned as a nullable string, not as a number. Any rate or id parsing
        // is left to the caller.
        return p_Preisnetto.AsNullableString();
    }

    /// <summary>
    /// Holt den Nettopreis aus der Preistabelle (Siehe hierzu auch Getnettopreis Packageel)
    /// </summary>
    /// <param name="context"></param>
    /// <param name="p_Firmaid"></param>
    /// <param name="p_Artid"></param>
    /// <param name="p_Kunid"></param>
    /// <param name="p_Preisdatum"></param>
    /// <param name="p_Preisabmenge"></param>
    /// <param name="p_Rechnungsrabatt"></param>
    /// <returns></returns>
    public async Task<decimal?> GetnettopreisvkAsync(DbContext context,
        string p_Firmaid,
        string p_Artid,
        string p_Kunid,
        string p_Preisdatum,
        decimal? p_Preisabmenge,
        decimal? p_Rechnungsrabatt)
    {
        // This receives the Double return value of Getnettopreisvk, which is the only result of
        // this call.
        OracleParameter p_Preisnetto;

        // Unlike the other calls, the Varchar2 inputs here are added without a declared length.
        // p_Preisdatum is a string bound as Date, and the two decimal? amounts are bound as
        // Double. All six inputs follow the return slot.
        await PackageCall("Getnettopreisvk", context)
            .AddReturnParam(OracleDbType.Double, out p_Preisnetto)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Varchar2, p_Artid)
            .AddInParam("p_Kunid", OracleDbType.Varchar2, p_Kunid)
            .AddInParam("p_Preisdatum", OracleDbType.Date, p_Preisdatum)
            .AddInParam("p_Preisabmenge", OracleDbType.Double, p_Preisabmenge)
            .AddInParam("p_Rechnungsrabatt", OracleDbType.Double, p_Rechnungsrabatt)
            .ExecuteAsync();

        // The Double return is converted to decimal?. No discount breakdown or price id is
        // available from this call.
        return p_Preisnetto.AsNullableDecimal();
    }

    /// <summary>
    /// Holt den Preis ohne Preisaktionsausschluss und gibt die besonderen Werte der Methode zurück.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="Cfirmaid"></param>
    /// <param name="Cartid"></param>
    /// <param name="Ckunid"></param>
    /// <param name="Ckzusadrid"></param>
    /// <param name="Cliefid"></param>
    /// <param name="Clzusadrid"></param>
    /// <param name="Cwaehrid"></param>
    /// <param name="Cpreislisteklaid"></param>
    /// <param name="Npreisebene"></param>
    /// <param name="Cpreisschlid"></param>
    /// <param name="Dpreisdatum"></param>
    /// <param name="Nmenge"></param>
    /// <param name="Cmassid"></param>
    /// <param name="Ninklmwst"></param>
    /// <param name="Cmwstid"></param>
    /// <param name="Nrundfakt"></param>
    /// <returns></returns>
    public async Task<(
        decimal? RabattResult,
        int? NoDepLong,
        double? Rabatt1,
        double? Rabatt2,
        double? Rabatt3,
        double? Rabatt4,
        double? Rabatt5,
        string? Cpreispreisid,
        string? Cpreisaktionid,
        string? Cpreisgeotypid,
        string? Cpreisklaid,
        string? Cpreislisteklaid,
        int? Npreisgueltigkeittyp,
        int? Npreisherkunfttyp,
        double? Nzabmenge, string? Cpreisid, string? Cmengrabprecart)> Getpreis1Async(
        DbContext context,
        string? Cfirmaid,
        string? Cartid,
        string? Ckunid,
        string? Ckzusadrid,
        string? Cliefid,
        string? Clzusadrid,
        string? Cwaehrid,
        string? Cpreislisteklaid,
        int Npreisebene,
        string? Cpreisschlid,
        string? Dpreisdatum,
        decimal? Nmenge,
        string? Cmassid,
        bool Ninklmwst,
        string? Cmwstid,
        double Nrundfakt)
    {
        // This is the same set of seventeen out parameters as in Getmatrixpreis1Async, declared
        // again for the Getpreis routine. Each is filled by AddOutParam and is valid only after
        // the await.
        OracleParameter Npreisbetrag;
        OracleParameter Npreispreiseinheit;
        OracleParameter Npreisrabatt1;
        OracleParameter Npreisrabatt2;
        OracleParameter Npreisrabatt3;
        OracleParameter Npreisrabatt4;
        OracleParameter Npreisrabatt5;

        // These five string outputs are read with AsNullableString, in the same order as in the
        // matrix variant.
        OracleParameter Cpreisid;
        OracleParameter Crabattid;
        OracleParameter Cpreisaktid;
        OracleParameter Cpreisidnext;
        OracleParameter Crabattidnext;

        // As in the matrix variant, the two date outputs come back as strings and the two type
        // outputs are narrowed to int?.
        OracleParameter Nherkunftpreistyp;
        OracleParameter Nherkunftrabatttyp;
        OracleParameter Nabmengenext;
        OracleParameter Dpreisdatumvon;
        OracleParameter Dpreisdatumbis;

        // This binds the same sixteen leading inputs, with the same lengths and types, as
        // Getmatrixpreis1Async, but omits Npreisaktionausschluss, and it targets the Getpreis
        // routine. The seventeen outputs follow in the same order as in the matrix variant.
        await PackageCall("Getpreis", context)
            .AddInParam("Cfirmaid", OracleDbType.Varchar2, 3, Cfirmaid)
            .AddInParam("Cartid", OracleDbType.Varchar2, 14, Cartid)
            .AddInParam("Ckunid", OracleDbType.Varchar2, 14, Ckunid)
            .AddInParam("Ckzusadrid", OracleDbType.Varchar2, 14, Ckzusadrid)
            .AddInParam("Cliefid", OracleDbType.Varchar2, 14, Cliefid)
            .AddInParam("Clzusadrid", OracleDbType.Varchar2, 14, Clzusadrid)
            .AddInParam("Cwaehrid", OracleDbType.Varchar2, 14, Cwaehrid)
            .AddInParam("Cpreislisteklaid", OracleDbType.Varchar2, 14, Cpreislisteklaid)
            .AddInParam("Npreisebene", OracleDbType.Double, Npreisebene)
            .AddInParam("Cpreisschlid", OracleDbType.Varchar2, 14, Cpreisschlid)
            .AddInParam("Dpreisdatum", OracleDbType.Date, Dpreisdatum)
            .AddInParam("Nmenge", OracleDbType.Double, Nmenge)
            .AddInParam("Cmassid", OracleDbType.Varchar2, 14, Cmassid)
            .AddInParam("Ninklmwst", OracleDbType.Double, Ninklmwst)
            .AddInParam("Cmwstid", OracleDbType.Varchar2, 14, Cmwstid)
            .AddInParam("Nrundfakt", OracleDbType.Double, Nrundfakt)
            .AddOutParam("Npreisbetrag", OracleDbType.Double, out Npreisbetrag)
            .AddOutParam("Npreispreiseinheit", OracleDbType.Double, out Npreispreiseinheit)
            .AddOutParam("Npreisrabatt1", OracleDbType.Double, out Npreisrabatt1)
            .AddOutParam("Npreisrabatt2", OracleDbType.Double, out Npreisrabatt2)
            .AddOutParam("Npreisrabatt3", OracleDbType.Double, out Npreisrabatt3)
            .AddOutParam("Npreisrabatt4", OracleDbType.Double, out Npreisrabatt4)
            .AddOutParam("Npreisrabatt5", OracleDbType.Double, out Npreisrabatt5)
            .AddOutParam("Cpreisid", OracleDbType.Varchar2, out Cpreisid)
            .AddOutParam("Crabattid", OracleDbType.Varchar2, out Crabattid)
            .AddOutParam("Cpreisaktid", OracleDbType.Varchar2, out Cpreisaktid)
            .AddOutParam("Cpreisidnext", OracleDbType.Varchar2, out Cpreisidnext)
            .AddOutParam("Crabattidnext", OracleDbType.Varchar2, out Crabattidnext)
            .AddOutParam("Nherkunftpreistyp", OracleDbType.Double, out Nherkunftpreistyp)
            .AddOutParam("Nherkunftrabatttyp", OracleDbType.Double, out Nherkunftrabatttyp)
            .AddOutParam("Nabmengenext", OracleDbType.Double, out Nabmengenext)
            .AddOutParam("Dpreisdatumvon", OracleDbType.Date, out Dpreisdatumvon)
            .AddOutParam("Dpreisdatumbis", OracleDbType.Date, out Dpreisdatumbis)
            .ExecuteAsync();

        // The same positional mapping as in Getmatrixpreis1Async applies here. The price amount
        // lands in RabattResult and the price unit in NoDepLong. The date range lands in the
        // declared Cpreisid and Cmengrabprecart elements, while the returned price id lands in
        // Cpreispreisid.
        return (
        NpreisBetrag: Npreisbetrag.AsNullableDecimal(),
        NpreisPreisEinheit: Npreispreiseinheit.AsNullableInt(),
        NpreisRabatt1: Npreisrabatt1.AsNullableDouble(),
        NpreisRabatt2: Npreisrabatt2.AsNullableDouble(),
        NpreisRabatt3: Npreisrabatt3.AsNullableDouble(),
        NpreisRabatt4: Npreisrabatt4.AsNullableDouble(),
        NpreisRabatt5: Npreisrabatt5.AsNullableDouble(),
            cpreisid: Cpreisid.AsNullableString(),
            crabattid: Crabattid.AsNullableString(),
            cpreisaktid: Cpreisaktid.AsNullableString(),
            cpreisidnext: Cpreisidnext.AsNullableString(),
            crabattidnext: Crabattidnext.AsNullableString(),
            nherkunftpreistyp: Nherkunftpreistyp.AsNullableInt(),
            nherkunftrabatttyp: Nherkunftrabatttyp.AsNullableInt(),
                nabmengenext: Nabmengenext.AsNullableDouble(),
                dpreisdatumvon: Dpreisdatumvon.AsNullableString(),
                derkunftrabatttypbis: Dpreisdatumbis.AsNullableString()
        );
    }
}
