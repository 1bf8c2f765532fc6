/*
 * Wraps routines of the Oracle package PackPreise2 as async C# methods that work on a DbContext
 * the caller supplies. Each method starts a fresh call through PackageCall, which records the
 * package name, the routine name, the context and a user ID taken from that context. It then
 * chains its inputs, outputs or return slot in a fixed order and awaits ExecuteAsync. Methods with
 * results read the OracleParameter objects handed back through out after that await. They convert
 * them to nullable decimal, int, double or string values, returned singly or as tuples filled by
 * position. The only stored state is the injected user resolver, and nothing in the class requires
 * its methods to be called in a particular order.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
  /// <summary>
  /// Implements IPackPreise2 without storing a DbContext or any per-call data; each method gets its
  /// context as an argument and keeps its parameter objects in locals.
  /// </summary>
  public class PackPreise2 : IPackPreise2
  {
    /// <summary>
    /// Supplies the user ID that every package call carries; assigned once in the constructor and
    /// read again on every PackageCall.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;
    /// <summary>
    /// The resolver is the only dependency; a null argument is stored as given, and any problem
    /// surfaces at the first PackageCall.
    /// </summary>
    public PackPreise2(ICurrentUserResolverService currentUserResolverService)
    {
      _CurrentUserResolverService = currentUserResolverService;
    }
    /// <summary>
    /// Creates a new EfCoreOraclePackageCall for one routine of package PackPreise2, so parameters
    /// added by one method never end up in another method's call. The user ID is resolved from the
    /// given context on each invocation rather than cached, so two calls with different contexts
    /// can carry different IDs.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
      return new EfCoreOraclePackageCall("PackPreise2", name, context, _CurrentUserResolverService.GetUserID(context));
    }
    /// <summary>
    /// Calls the function Berechnepreiseinheit with Nval, Npre1 and Npre2, all bound as Number even
    /// though two of them are ints. Its single numeric result is returned through
    /// AsNullableDecimal, which is why the return type allows null.
    /// </summary>
    public async Task<decimal?> BerechnepreiseinheitAsync(DbContext context, decimal Nval, int Npre1, int Npre2)
    {
      // Left unassigned here because the out argument of AddReturnParam assigns it inside the
      // chain; the value is only read after the awaited execution.
      OracleParameter param_ret;
      // The return slot is added before any input, the same order used by every function-style
      // call in this class.
      await PackageCall("Berechnepreiseinheit", context)
        .AddReturnParam(OracleDbType.Number, out param_ret)
        .AddInParam("Nval", OracleDbType.Number, Nval)
        .AddInParam("Npre1", OracleDbType.Number, Npre1)
        .AddInParam("Npre2", OracleDbType.Number, Npre2)
        .ExecuteAsync();

      // Read only after the await, so the value reflects the finished call.
      return param_ret.AsNullableDecimal();
    }
    /// <summary>
    /// Runs the procedure Copypreiszeitraum for one p_Artid with two von/bis pairs and the
    /// p_Vorhpreueberschr switch; nothing is returned, so callers only learn of failure through the
    /// awaited task.
    /// </summary>
    public async Task CopypreiszeitraumAsync(DbContext context, string p_Artid, DateTime p_Orgdatumvon, DateTime p_Orgdatumbis, DateTime p_Preisdatumvon, DateTime p_Preisdatumbis, int p_Vorhpreueberschr)
    {

      // Unlike the Duplizieren methods, every von/bis value here is a DateTime bound as
      // OracleDbType.Date. p_Artid is sized 14, and the int p_Vorhpreueberschr goes as Number.
      await PackageCall("Copypreiszeitraum", context)
        .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
        .AddInParam("p_Orgdatumvon", OracleDbType.Date, p_Orgdatumvon)
        .AddInParam("p_Orgdatumbis", OracleDbType.Date, p_Orgdatumbis)
        .AddInParam("p_Preisdatumvon", OracleDbType.Date, p_Preisdatumvon)
        .AddInParam("p_Preisdatumbis", OracleDbType.Date, p_Preisdatumbis)
        .AddInParam("p_Vorhpreueberschr", OracleDbType.Number, p_Vorhpreueberschr)
        .ExecuteAsync();
    }
    /// <summary>
    /// Runs the procedure Duplizierenabhaengigkeiten with no outputs. p_Artid, p_Preisschlid and
    /// p_Waehrid are VarChar sized 14. p_Bezugsdatum, p_Preisdatumvon and p_Preisdatumbis are
    /// strings bound as Varchar2 without a size, so the caller provides their text form.
    /// </summary>
    public async Task DuplizierenabhaengigkeitenAsync(DbContext context, string p_Artid, string p_Preisschlid, string p_Waehrid, int p_Preisebene, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, decimal Nrekursiv)
    {
      // Nrekursiv is a decimal bound as Number, unlike the bool p_Rekursiv of
      // Getvkpreisandtotals2Async, which goes as Char.
      await PackageCall("Duplizierenabhaengigkeiten", context)
        .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, 14, p_Preisschlid)
        .AddInParam("p_Waehrid", OracleDbType.VarChar, 14, p_Waehrid)
        .AddInParam("p_Preisebene", OracleDbType.Number, p_Preisebene)
        .AddInParam("p_Bezugsdatum", OracleDbType.Varchar2, p_Bezugsdatum)
        .AddInParam("p_Preisdatumvon", OracleDbType.Varchar2, p_Preisdatumvon)
        .AddInParam("p_Preisdatumbis", OracleDbType.Varchar2, p_Preisdatumbis)
        .AddInParam("Nrekursiv", OracleDbType.Number, Nrekursiv)
        .ExecuteAsync();
    }
    /// <summary>
    /// Same shape and types as DuplizierenabhaengigkeitenAsync, calling Duplizierenliefabhpreise
    /// with p_Liefid in the second position instead of p_Preisschlid.
    /// </summary>
    public async Task DuplizierenliefabhpreiseAsync(DbContext context, string p_Artid, string p_Liefid, string p_Waehrid, int p_Preisebene, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, decimal Nrekursiv)
    {
      // The parameter order matches DuplizierenabhaengigkeitenAsync one for one, so a change to
      // one of these two chains usually needs the same change in the other.
      await PackageCall("Duplizierenliefabhpreise", context)
        .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
        .AddInParam("p_Liefid", OracleDbType.VarChar, 14, p_Liefid)
        .AddInParam("p_Waehrid", OracleDbType.VarChar, 14, p_Waehrid)
        .AddInParam("p_Preisebene", OracleDbType.Number, p_Preisebene)
        .AddInParam("p_Bezugsdatum", OracleDbType.Varchar2, p_Bezugsdatum)
        .AddInParam("p_Preisdatumvon", OracleDbType.Varchar2, p_Preisdatumvon)
        .AddInParam("p_Preisdatumbis", OracleDbType.Varchar2, p_Preisdatumbis)
        .AddInParam("Nrekursiv", OracleDbType.Number, Nrekursiv)
        .ExecuteAsync();
    }
    /// <summary>
    /// Runs the procedure Duplizierenpreise for one p_Artid. Its three date-named values are
    /// strings bound as Varchar2 rather than DateTime, in contrast to CopypreiszeitraumAsync.
    /// </summary>
    public async Task DuplizierenpreiseAsync(DbContext context, string p_Artid, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, int p_Vorhpreueberschr)
    {
      await PackageCall("Duplizierenpreise", context)
        .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
        .AddInParam("p_Bezugsdatum", OracleDbType.Varchar2, p_Bezugsdatum)
        .AddInParam("p_Preisdatumvon", OracleDbType.Varchar2, p_Preisdatumvon)
        .AddInParam("p_Preisdatumbis", OracleDbType.Varchar2, p_Preisdatumbis)
        .AddInParam("p_Vorhpreueberschr", OracleDbType.Number, p_Vorhpreueberschr)
        .ExecuteAsync();
    }
    /// <summary>
    /// Identical parameter list and binding to DuplizierenpreiseAsync; only the routine name
    /// Duplizierenpreiselief differs.
    /// </summary>
    public async Task DuplizierenpreiseliefAsync(DbContext context, string p_Artid, string p_Bezugsdatum, string p_Preisdatumvon, string p_Preisdatumbis, int p_Vorhpreueberschr)
    {
      await PackageCall("Duplizierenpreiselief", context)
        .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
        .AddInParam("p_Bezugsdatum", OracleDbType.Varchar2, p_Bezugsdatum)
        .AddInParam("p_Preisdatumvon", OracleDbType.Varchar2, p_Preisdatumvon)
        .AddInParam("p_Preisdatumbis", OracleDbType.Varchar2, p_Preisdatumbis)
        .AddInParam("p_Vorhpreueberschr", OracleDbType.Number, p_Vorhpreueberschr)
        .ExecuteAsync();
    }
    /// <summary>
    /// Calls Getekpreis with nine inputs and reads its result from the out parameter p_Preis, not
    /// from a return slot. This makes it the only single-value reader here whose output is added
    /// last, after the inputs.
    /// </summary>
    public async Task<decimal?> GetekpreisAsync(DbContext context, string p_Dokid, string p_Artid, string p_Massid, string p_Mwstid, decimal p_Ekpreissuche, string p_Regekpreisschlid, decimal p_Preiseingabeinkl, decimal p_Menge, decimal p_Preiseinheit)
    {
      OracleParameter param_ret;
      // None of the VarChar inputs here is given a size, in contrast to the size-14 identifiers in
      // most other calls.
      await PackageCall("Getekpreis", context)
        .AddInParam("p_Dokid", OracleDbType.VarChar, p_Dokid)
        .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
        .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
        .AddInParam("p_Mwstid", OracleDbType.VarChar, p_Mwstid)
        .AddInParam("p_Ekpreissuche", OracleDbType.Number, p_Ekpreissuche)
        .AddInParam("p_Regekpreisschlid", OracleDbType.VarChar, p_Regekpreisschlid)
        .AddInParam("p_Preiseingabeinkl", OracleDbType.Number, p_Preiseingabeinkl)
        .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
        .AddInParam("p_Preiseinheit", OracleDbType.Number, p_Preiseinheit)
        .AddOutParam("p_Preis", OracleDbType.Number, out param_ret)
        .ExecuteAsync();

      // p_Preis is read through AsNullableDecimal after the await, so the caller gets null when
      // that conversion yields no number.
      return param_ret.AsNullableDecimal();
    }
    /// <summary>
    /// Calls the function Getliefprovision for p_Firmaid and p_Waehrid, the two Herkunft IDs and
    /// the decimal p_Preispreiseinheit, and returns the function's numeric result as a nullable
    /// decimal.
    /// </summary>
    public async Task<decimal?> GetliefprovisionAsync(DbContext context, string p_Firmaid, string p_Waehrid, string p_Herkunftpreisid, string p_Herkunftrabattid, decimal p_Preispreiseinheit)
    {
      OracleParameter param_ret;
      // The VarChar inputs carry no size here, unlike the p_Firmaid sized 3 in
      // GetmatrixpreisAsync.
      await PackageCall("Getliefprovision", context)
        .AddReturnParam(OracleDbType.Number, out param_ret)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Waehrid", OracleDbType.VarChar, p_Waehrid)
        .AddInParam("p_Herkunftpreisid", OracleDbType.VarChar, p_Herkunftpreisid)
        .AddInParam("p_Herkunftrabattid", OracleDbType.VarChar, p_Herkunftrabattid)
        .AddInParam("p_Preispreiseinheit", OracleDbType.Number, p_Preispreiseinheit)
        .ExecuteAsync();

      return param_ret.AsNullableDecimal();
    }
    /// <summary>
    /// Same pattern as GetliefprovisionAsync but calls Getliefprovisionproz with only p_Firmaid and
    /// the two Herkunft IDs; p_Waehrid and p_Preispreiseinheit are not passed.
    /// </summary>
    public async Task<decimal?> GetliefprovisionprozAsync(DbContext context, string p_Firmaid, string p_Herkunftpreisid, string p_Herkunftrabattid)
    {
      OracleParameter param_ret;
      await PackageCall("Getliefprovisionproz", context)
        .AddReturnParam(OracleDbType.Number, out param_ret)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
        .AddInParam("p_Herkunftpreisid", OracleDbType.VarChar, p_Herkunftpreisid)
        .AddInParam("p_Herkunftrabattid", OracleDbType.VarChar, p_Herkunftrabattid)
        .ExecuteAsync();

      return param_ret.AsNullableDecimal();
    }
    /// <summary>
    /// Calls the function Getmatrixpreis and returns its numeric result. p_Firmaid is sized 3 while
    /// the other IDs are sized 14, and p_Datum is an unsized VarChar string. The long values
    /// p_Laenge and p_Breite and the nullable p_Preistyp are all bound as Number.
    /// </summary>
    public async Task<decimal?> GetmatrixpreisAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Waehrid, string p_Preisschlid, string p_Datum, long p_Laenge, long p_Breite, decimal? p_Preistyp)
    {
      OracleParameter param_ret;
      await PackageCall("Getmatrixpreis", context)
        .AddReturnParam(OracleDbType.Number, out param_ret)
        .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
        .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
        .AddInParam("p_Waehrid", OracleDbType.VarChar, 14, p_Waehrid)
        .AddInParam("p_Preisschlid", OracleDbType.VarChar, 14, p_Preisschlid)
        .AddInParam("p_Datum", OracleDbType.VarChar, p_Datum)
        .AddInParam("p_Laenge", OracleDbType.Number, p_Laenge)
        .AddInParam("p_Breite", OracleDbType.Number, p_Breite)
        .AddInParam("p_Preistyp", OracleDbType.Number, p_Preistyp)
        .ExecuteAsync();

      return param_ret.AsNullableDecimal();
    }
    /// <summary>
    /// Calls the function Getpreispreisid, whose return slot is VarChar, and returns its text
    /// through AsNullableString. The inputs mirror the first seventeen of Getvkpreisandtotals
    /// except that Nmenge is a non-nullable decimal and the last one is Nmodus, not
    /// Npreisaktionausschluss. The bool Ninklmwst and the double Nrundfakt are bound as Number.
    /// </summary>
    public async Task<string?> GetpreispreisidAsync(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string Cpreisschlid, string Dpreisdatum, decimal Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt, decimal? Nmodus)
    {
      OracleParameter param_ret;
      // Cfirmaid is sized 3 and every other C-prefixed ID is sized 14, the same sizes used by both
      // Getvkpreisandtotals calls.
      await PackageCall("Getpreispreisid", context)
        .AddReturnParam(OracleDbType.VarChar, out param_ret)
        .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
        .AddInParam("Cartid", OracleDbType.VarChar, 14, Cartid)
        .AddInParam("Ckunid", OracleDbType.VarChar, 14, Ckunid)
        .AddInParam("Ckzusadrid", OracleDbType.VarChar, 14, Ckzusadrid)
        .AddInParam("Cliefid", OracleDbType.VarChar, 14, Cliefid)
        .AddInParam("Clzusadrid", OracleDbType.VarChar, 14, Clzusadrid)
        .AddInParam("Cwaehrid", OracleDbType.VarChar, 14, Cwaehrid)
        .AddInParam("Cpreislisteklaid", OracleDbType.VarChar, 14, Cpreislisteklaid)
        .AddInParam("Npreisebene", OracleDbType.Number, Npreisebene)
        .AddInParam("Cpreisschlid", OracleDbType.VarChar, 14, Cpreisschlid)
        .AddInParam("Dpreisdatum", OracleDbType.Varchar2, Dpreisdatum)
        .AddInParam("Nmenge", OracleDbType.Number, Nmenge)
        .AddInParam("Cmassid", OracleDbType.VarChar, 14, Cmassid)
        .AddInParam("Ninklmwst", OracleDbType.Number, Ninklmwst)
        .AddInParam("Cmwstid", OracleDbType.VarChar, 14, Cmwstid)
        .AddInParam("Nrundfakt", OracleDbType.Number, Nrundfakt)
        .AddInParam("Nmodus", OracleDbType.Number, Nmodus)
        .ExecuteAsync();

      // The return slot was declared VarChar, so it is read as a string rather than through
      // AsNullableDecimal.
      return param_ret.AsNullableString();
    }
    /// <summary>
    /// Calls Getrundungen for one p_Waehrid and collects three numeric out parameters into a named
    /// tuple.
    /// </summary>
    public async Task<(decimal? NrundEk, decimal? NrundVk, decimal? NrundLief)> GetrundungenAsync(DbContext context, string p_Waehrid)
    {
      OracleParameter param_p_Rundung;
      OracleParameter param_p_Einzelrundungvk;
      OracleParameter param_p_Einzelrundungek;
      // The three outputs are added in the order p_Rundung, p_Einzelrundungvk, p_Einzelrundungek,
      // and the return statement relies on that same order.
      await PackageCall("Getrundungen", context)
        .AddInParam("p_Waehrid", OracleDbType.VarChar, p_Waehrid)
        .AddOutParam("p_Rundung", OracleDbType.Number, out param_p_Rundung)
        .AddOutParam("p_Einzelrundungvk", OracleDbType.Number, out param_p_Einzelrundungvk)
        .AddOutParam("p_Einzelrundungek", OracleDbType.Number, out param_p_Einzelrundungek)
        .ExecuteAsync();

      // Tuple elements are filled strictly by position: NrundEk takes p_Rundung, NrundVk takes
      // p_Einzelrundungvk and NrundLief takes p_Einzelrundungek.
      return (param_p_Rundung.AsNullableDecimal(), param_p_Einzelrundungvk.AsNullableDecimal(), param_p_Einzelrundungek.AsNullableDecimal());
    }
    /// <summary>
    /// Calls the routine Getvkpreisandtotals with seventeen inputs and twenty-five out parameters
    /// and returns all twenty-five as one tuple. Nmenge and Npreisaktionausschluss are nullable
    /// decimals, Ninklmwst is a bool bound as Number and Nrundfakt is a double bound as Number.
    /// </summary>
    public async Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart, decimal? Nbruttoboniwert, decimal? Nbruttogesamt, decimal? Nnettogesamt, decimal? Nnettonettogesamt, decimal? Nboniwert, decimal? Nanteil, decimal? Nbrutto, decimal? Nnettogesamtnettoanteil)> Getvkpreisandtotals1Async(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss)
    {
      // Twenty-five parameter handles, one per out parameter, each assigned by its AddOutParam
      // call in the chain below.
      OracleParameter param_Npreisbetrag;
      OracleParameter param_Npreispreiseinheit;
      OracleParameter param_Npreisrabatt1;
      OracleParameter param_Npreisrabatt2;
      OracleParameter param_Npreisrabatt3;
      OracleParameter param_Npreisrabatt4;
      OracleParameter param_Npreisrabatt5;
      OracleParameter param_Cpreisid;
      OracleParameter param_Crabattid;
      OracleParameter param_Cpreisaktid;
      OracleParameter param_Cpreisidnext;
      OracleParameter param_Crabattidnext;
      OracleParameter param_Nherkunftpreistyp;
      OracleParameter param_Nherkunftrabatttyp;
      OracleParameter param_Nabmengenext;
      OracleParameter param_Dpreisdatumvon;
      OracleParameter param_Dpreisdatumbis;
      OracleParameter param_p_Bewpreisow;
      OracleParameter param_p_Bewpreishw;
      OracleParameter param_p_Bewpreisinklow;
      OracleParameter param_p_Bewpreisinklhw;
      OracleParameter param_p_Bewgesamtpreisow;
      OracleParameter param_p_Bewgesamtpreishw;
      OracleParameter param_p_Bewgesamtpreisinklow;
      OracleParameter param_p_Bewgesamtpreisinklhw;
      // The seventeen inputs come first and the twenty-five outputs follow; the return tuple reads
      // the outputs in exactly this order.
      await PackageCall("Getvkpreisandtotals", context)
        .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
        .AddInParam("Cartid", OracleDbType.VarChar, 14, Cartid)
        .AddInParam("Ckunid", OracleDbType.VarChar, 14, Ckunid)
        .AddInParam("Ckzusadrid", OracleDbType.VarChar, 14, Ckzusadrid)
        .AddInParam("Cliefid", OracleDbType.VarChar, 14, Cliefid)
        .AddInParam("Clzusadrid", OracleDbType.VarChar, 14, Clzusadrid)
        .AddInParam("Cwaehrid", OracleDbType.VarChar, 14, Cwaehrid)
        .AddInParam("Cpreislisteklaid", OracleDbType.VarChar, 14, Cpreislisteklaid)
        .AddInParam("Npreisebene", OracleDbType.Number, Npreisebene)
        .AddInParam("Cpreisschlid", OracleDbType.VarChar, 14, Cpreisschlid)
        .AddInParam("Dpreisdatum", OracleDbType.Varchar2, Dpreisdatum)
        .AddInParam("Nmenge", OracleDbType.Number, Nmenge)
        .AddInParam("Cmassid", OracleDbType.VarChar, 14, Cmassid)
        .AddInParam("Ninklmwst", OracleDbType.Number, Ninklmwst)
        .AddInParam("Cmwstid", OracleDbType.VarChar, 14, Cmwstid)
        .AddInParam("Nrundfakt", OracleDbType.Number, Nrundfakt)
        .AddInParam("Npreisaktionausschluss", OracleDbType.Number, Npreisaktionausschluss)
        .AddOutParam("Npreisbetrag", OracleDbType.Number, out param_Npreisbetrag)
        .AddOutParam("Npreispreiseinheit", OracleDbType.Number, out param_Npreispreiseinheit)
        .AddOutParam("Npreisrabatt1", OracleDbType.Number, out param_Npreisrabatt1)
        .AddOutParam("Npreisrabatt2", OracleDbType.Number, out param_Npreisrabatt2)
        .AddOutParam("Npreisrabatt3", OracleDbType.Number, out param_Npreisrabatt3)
        .AddOutParam("Npreisrabatt4", OracleDbType.Number, out param_Npreisrabatt4)
        .AddOutParam("Npreisrabatt5", OracleDbType.Number, out param_Npreisrabatt5)
        .AddOutParam("Cpreisid", OracleDbType.VarChar, out param_Cpreisid)
        .AddOutParam("Crabattid", OracleDbType.VarChar, out param_Crabattid)
        .AddOutParam("Cpreisaktid", OracleDbType.VarChar, out param_Cpreisaktid)
        .AddOutParam("Cpreisidnext", OracleDbType.VarChar, out param_Cpreisidnext)
        .AddOutParam("Crabattidnext", OracleDbType.VarChar, out param_Crabattidnext)
        .AddOutParam("Nherkunftpreistyp", OracleDbType.Number, out param_Nherkunftpreistyp)
        .AddOutParam("Nherkunftrabatttyp", OracleDbType.Number, out param_Nherkunftrabatttyp)
        .AddOutParam("Nabmengenext", OracleDbType.Number, out param_Nabmengenext)
        .AddOutParam("Dpreisdatumvon", OracleDbType.Varchar2, out param_Dpreisdatumvon)
        .AddOutParam("Dpreisdatumbis", OracleDbType.Varchar2, out param_Dpreisdatumbis)
        .AddOutParam("p_Bewpreisow", OracleDbType.Number, out param_p_Bewpreisow)
        .AddOutParam("p_Bewpreishw", OracleDbType.Number, out param_p_Bewpreishw)
        .AddOutParam("p_Bewpreisinklow", OracleDbType.Number, out param_p_Bewpreisinklow)
        .AddOutParam("p_Bewpreisinklhw", OracleDbType.Number, out param_p_Bewpreisinklhw)
        .AddOutParam("p_Bewgesamtpreisow", OracleDbType.Number, out param_p_Bewgesamtpreisow)
        .AddOutParam("p_Bewgesamtpreishw", OracleDbType.Number, out param_p_Bewgesamtpreishw)
        .AddOutParam("p_Bewgesamtpreisinklow", OracleDbType.Number, out param_p_Bewgesamtpreisinklow)
        .AddOutParam("p_Bewgesamtpreisinklhw", OracleDbType.Number, out param_p_Bewgesamtpreisinklhw)
        .ExecuteAsync();

      // Filled by position. RabattResult takes Npreisbetrag as decimal and NoDepLong takes
      // Npreispreiseinheit as int, and Rabatt1 to Rabatt5 take Npreisrabatt1 to Npreisrabatt5 as
      // double. The next five strings take Cpreisid, Crabattid, Cpreisaktid, Cpreisidnext and
      // Crabattidnext, so Cpreispreisid holds Cpreisid. Npreisgueltigkeittyp and Npreisherkunfttyp
      // take the two Nherkunft types as int, and Nzabmenge takes Nabmengenext. Cpreisid and
      // Cmengrabprecart take Dpreisdatumvon and Dpreisdatumbis, and the last eight take the p_Bew
      // values as decimal.
      return (param_Npreisbetrag.AsNullableDecimal(), param_Npreispreiseinheit.AsNullableInt(), param_Npreisrabatt1.AsNullableDouble(), param_Npreisrabatt2.AsNullableDouble(), param_Npreisrabatt3.AsNullableDouble(), param_Npreisrabatt4.AsNullableDouble(), param_Npreisrabatt5.AsNullableDouble(), param_Cpreisid.AsNullableString(), param_Crabattid.AsNullableString(), param_Cpreisaktid.AsNullableString(), param_Cpreisidnext.AsNullableString(), param_Crabattidnext.AsNullableString(), param_Nherkunftpreistyp.AsNullableInt(), param_Nherkunftrabatttyp.AsNullableInt(), param_Nabmengenext.AsNullableDouble(), param_Dpreisdatumvon.AsNullableString(), param_Dpreisdatumbis.AsNullableString(), param_p_Bewpreisow.AsNullableDecimal(), param_p_Bewpreishw.AsNullableDecimal(), param_p_Bewpreisinklow.AsNullableDecimal(), param_p_Bewpreisinklhw.AsNullableDecimal(), param_p_Bewgesamtpreisow.AsNullableDecimal(), param_p_Bewgesamtpreishw.AsNullableDecimal(), param_p_Bewgesamtpreisinklow.AsNullableDecimal(), param_p_Bewgesamtpreisinklhw.AsNullableDecimal() );
    }
    /// <summary>
    /// Calls the same routine Getvkpreisandtotals with the same seventeen inputs and twenty-five
    /// outputs as Getvkpreisandtotals1Async, plus the bool p_Rekursiv, and returns a tuple of the
    /// same shape.
    /// </summary>
    public async Task<(decimal? RabattResult, int? NoDepLong, double? Rabatt1, double? Rabatt2, double? Rabatt3, double? Rabatt4, double? Rabatt5, string Cpreispreisid, string Cpreisaktionid, string Cpreisgeotypid, string Cpreisklaid, string Cpreislisteklaid, int? Npreisgueltigkeittyp, int? Npreisherkunfttyp, double? Nzabmenge, string Cpreisid, string Cmengrabprecart, decimal? Nbruttoboniwert, decimal? Nbruttogesamt, decimal? Nnettogesamt, decimal? Nnettonettogesamt, decimal? Nboniwert, decimal? Nanteil, decimal? Nbrutto, decimal? Nnettogesamtnettoanteil)> Getvkpreisandtotals2Async(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cwaehrid, string Cpreislisteklaid, int Npreisebene, string Cpreisschlid, string Dpreisdatum, decimal? Nmenge, string Cmassid, bool Ninklmwst, string Cmwstid, double Nrundfakt, decimal? Npreisaktionausschluss, bool p_Rekursiv)
    {
      // The same twenty-five out handles as in Getvkpreisandtotals1Async, again each assigned
      // through out within the chain.
      OracleParameter param_Npreisbetrag;
      OracleParameter param_Npreispreiseinheit;
      OracleParameter param_Npreisrabatt1;
      OracleParameter param_Npreisrabatt2;
      OracleParameter param_Npreisrabatt3;
      OracleParameter param_Npreisrabatt4;
      OracleParameter param_Npreisrabatt5;
      OracleParameter param_Cpreisid;
      OracleParameter param_Crabattid;
      OracleParameter param_Cpreisaktid;
      OracleParameter param_Cpreisidnext;
      OracleParameter param_Crabattidnext;
      OracleParameter param_Nherkunftpreistyp;
      OracleParameter param_Nherkunftrabatttyp;
      OracleParameter param_Nabmengenext;
      OracleParameter param_Dpreisdatumvon;
      OracleParameter param_Dpreisdatumbis;
      OracleParameter param_p_Bewpreisow;
      OracleParameter param_p_Bewpreishw;
      OracleParameter param_p_Bewpreisinklow;
      OracleParameter param_p_Bewpreisinklhw;
      OracleParameter param_p_Bewgesamtpreisow;
      OracleParameter param_p_Bewgesamtpreishw;
      OracleParameter param_p_Bewgesamtpreisinklow;
      OracleParameter param_p_Bewgesamtpreisinklhw;
      // This chain is identical to the one in Getvkpreisandtotals1Async except for the final
      // p_Rekursiv input.
      await PackageCall("Getvkpreisandtotals", context)
        .AddInParam("Cfirmaid", OracleDbType.VarChar, 3, Cfirmaid)
        .AddInParam("Cartid", OracleDbType.VarChar, 14, Cartid)
        .AddInParam("Ckunid", OracleDbType.VarChar, 14, Ckunid)
        .AddInParam("Ckzusadrid", OracleDbType.VarChar, 14, Ckzusadrid)
        .AddInParam("Cliefid", OracleDbType.VarChar, 14, Cliefid)
        .AddInParam("Clzusadrid", OracleDbType.VarChar, 14, Clzusadrid)
        .AddInParam("Cwaehrid", OracleDbType.VarChar, 14, Cwaehrid)
        .AddInParam("Cpreislisteklaid", OracleDbType.VarChar, 14, Cpreislisteklaid)
        .AddInParam("Npreisebene", OracleDbType.Number, Npreisebene)
        .AddInParam("Cpreisschlid", OracleDbType.VarChar, 14, Cpreisschlid)
        .AddInParam("Dpreisdatum", OracleDbType.Varchar2, Dpreisdatum)
        .AddInParam("Nmenge", OracleDbType.Number, Nmenge)
        .AddInParam("Cmassid", OracleDbType.VarChar, 14, Cmassid)
        .AddInParam("Ninklmwst", OracleDbType.Number, Ninklmwst)
        .AddInParam("Cmwstid", OracleDbType.VarChar, 14, Cmwstid)
        .AddInParam("Nrundfakt", OracleDbType.Number, Nrundfakt)
        .AddInParam("Npreisaktionausschluss", OracleDbType.Number, Npreisaktionausschluss)
        .AddOutParam("Npreisbetrag", OracleDbType.Number, out param_Npreisbetrag)
        .AddOutParam("Npreispreiseinheit", OracleDbType.Number, out param_Npreispreiseinheit)
        .AddOutParam("Npreisrabatt1", OracleDbType.Number, out param_Npreisrabatt1)
        .AddOutParam("Npreisrabatt2", OracleDbType.Number, out param_Npreisrabatt2)
        .AddOutParam("Npreisrabatt3", OracleDbType.Number, out param_Npreisrabatt3)
        .AddOutParam("Npreisrabatt4", OracleDbType.Number, out param_Npreisrabatt4)
        .AddOutParam("Npreisrabatt5", OracleDbType.Number, out param_Npreisrabatt5)
        .AddOutParam("Cpreisid", OracleDbType.VarChar, out param_Cpreisid)
        .AddOutParam("Crabattid", OracleDbType.VarChar, out param_Crabattid)
        .AddOutParam("Cpreisaktid", OracleDbType.VarChar, out param_Cpreisaktid)
        .AddOutParam("Cpreisidnext", OracleDbType.VarChar, out param_Cpreisidnext)
        .AddOutParam("Crabattidnext", OracleDbType.VarChar, out param_Crabattidnext)
        .AddOutParam("Nherkunftpreistyp", OracleDbType.Number, out param_Nherkunftpreistyp)
        .AddOutParam("Nherkunftrabatttyp", OracleDbType.Number, out param_Nherkunftrabatttyp)
        .AddOutParam("Nabmengenext", OracleDbType.Number, out param_Nabmengenext)
        .AddOutParam("Dpreisdatumvon", OracleDbType.Varchar2, out param_Dpreisdatumvon)
        .AddOutParam("Dpreisdatumbis", OracleDbType.Varchar2, out param_Dpreisdatumbis)
        .AddOutParam("p_Bewpreisow", OracleDbType.Number, out param_p_Bewpreisow)
        .AddOutParam("p_Bewpreishw", OracleDbType.Number, out param_p_Bewpreishw)
        .AddOutParam("p_Bewpreisinklow", OracleDbType.Number, out param_p_Bewpreisinklow)
        .AddOutParam("p_Bewpreisinklhw", OracleDbType.Number, out param_p_Bewpreisinklhw)
        .AddOutParam("p_Bewgesamtpreisow", OracleDbType.Number, out param_p_Bewgesamtpreisow)
        .AddOutParam("p_Bewgesamtpreishw", OracleDbType.Number, out param_p_Bewgesamtpreishw)
        .AddOutParam("p_Bewgesamtpreisinklow", OracleDbType.Number, out param_p_Bewgesamtpreisinklow)
        .AddOutParam("p_Bewgesamtpreisinklhw", OracleDbType.Number, out param_p_Bewgesamtpreisinklhw)
        .AddInParam("p_Rekursiv", OracleDbType.Char, p_Rekursiv)
        .ExecuteAsync();

      // Uses the same positional mapping as Getvkpreisandtotals1Async. For example, element 16,
      // named Cpreisid, holds Dpreisdatumvon, and element 18, named Nbruttoboniwert, holds
      // p_Bewpreisow.
      return (param_Npreisbetrag.AsNullableDecimal(), param_Npreispreiseinheit.AsNullableInt(), param_Npreisrabatt1.AsNullableDouble(), param_Npreisrabatt2.AsNullableDouble(), param_Npreisrabatt3.AsNullableDouble(), param_Npreisrabatt4.AsNullableDouble(), param_Npreisrabatt5.AsNullableDouble(), param_Cpreisid.AsNullableString(), param_Crabattid.AsNullableString(), param_Cpreisaktid.AsNullableString(), param_Cpreisidnext.AsNullableString(), param_Crabattidnext.AsNullableString(), param_Nherkunftpreistyp.AsNullableInt(), param_Nherkunftrabatttyp.AsNullableInt(), param_Nabmengenext.AsNullableDouble(), param_Dpreisdatumvon.AsNullableString(), param_Dpreisdatumbis.AsNullableString(), param_p_Bewpreisow.AsNullableDecimal(), param_p_Bewpreishw.AsNullableDecimal(), param_p_Bewpreisinklow.AsNullableDecimal(), param_p_Bewpreisinklhw.AsNullableDecimal(), param_p_Bewgesamtpreisow.AsNullableDecimal(), param_p_Bewgesamtpreishw.AsNullableDecimal(), param_p_Bewgesamtpreisinklow.AsNullableDecimal(), param_p_Bewgesamtpreisinklhw.AsNullableDecimal() );
    }
    /// <summary>
    /// Calls the function Isnettopreis for one p_Herkunftpreisid and returns its numeric result as
    /// a nullable decimal rather than a bool, leaving the interpretation of the number to the
    /// caller.
    /// </summary>
    public async Task<decimal?> IsnettopreisAsync(DbContext context, string p_Herkunftpreisid)
    {
      OracleParameter param_ret;
      await PackageCall("Isnettopreis", context)
        .AddReturnParam(OracleDbType.Number, out param_ret)
        .AddInParam("p_Herkunftpreisid", OracleDbType.VarChar, p_Herkunftpreisid)
        .ExecuteAsync();

      return param_ret.AsNullableDecimal();
    }
    /// <summary>
    /// Calls the function Preistyp with eight string arguments that are all sent in and read back
    /// as in/out parameters sized 14. It returns the numeric function result together with the
    /// eight post-call values.
    /// </summary>
    public async Task<(decimal? Left, string Cpreisklaid, string Cpreisgeotypid, string Cpreisgruppeklaid, string Cpreisaktionid, string Cpreislisteklaid, string Cpreisgueltigkeittyp, string Clieflistart, string Cvarkzlokprogsteuer)> PreistypAsync(DbContext context, string Ckunid, string Ckzusadrid, string Cliefid, string Clzusadrid, string Cartid, string Cpreislisteklaid, string Cpreisgruppeklaid, string Cpreisaktion)
    {
      // One handle for the return slot and eight for the in/out parameters, all assigned through
      // out in the chain below.
      OracleParameter param_ret;
      OracleParameter param_Ckunid;
      OracleParameter param_Ckzusadrid;
      OracleParameter param_Cliefid;
      OracleParameter param_Clzusadrid;
      OracleParameter param_Cartid;
      OracleParameter param_Cpreislisteklaid;
      OracleParameter param_Cpreisgruppeklaid;
      OracleParameter param_Cpreisaktion;
      // Each AddInOutParam both sends its argument and hands back the parameter object, so the
      // tuple reports values read after the call rather than the arguments as passed.
      await PackageCall("Preistyp", context)
        .AddReturnParam(OracleDbType.Number, out param_ret)
        .AddInOutParam("Ckunid", OracleDbType.VarChar, 14, Ckunid, out param_Ckunid)
        .AddInOutParam("Ckzusadrid", OracleDbType.VarChar, 14, Ckzusadrid, out param_Ckzusadrid)
        .AddInOutParam("Cliefid", OracleDbType.VarChar, 14, Cliefid, out param_Cliefid)
        .AddInOutParam("Clzusadrid", OracleDbType.VarChar, 14, Clzusadrid, out param_Clzusadrid)
        .AddInOutParam("Cartid", OracleDbType.VarChar, 14, Cartid, out param_Cartid)
        .AddInOutParam("Cpreislisteklaid", OracleDbType.VarChar, 14, Cpreislisteklaid, out param_Cpreislisteklaid)
        .AddInOutParam("Cpreisgruppeklaid", OracleDbType.VarChar, 14, Cpreisgruppeklaid, out param_Cpreisgruppeklaid)
        .AddInOutParam("Cpreisaktion", OracleDbType.VarChar, 14, Cpreisaktion, out param_Cpreisaktion)
        .ExecuteAsync();

      // Filled by position: Left takes the return value. Cpreisklaid, Cpreisgeotypid,
      // Cpreisgruppeklaid and Cpreisaktionid take the post-call Ckunid, Ckzusadrid, Cliefid and
      // Clzusadrid. Cpreislisteklaid, Cpreisgueltigkeittyp, Clieflistart and Cvarkzlokprogsteuer
      // take Cartid, Cpreislisteklaid, Cpreisgruppeklaid and Cpreisaktion.
      return (param_ret.AsNullableDecimal(), param_Ckunid.AsNullableString(), param_Ckzusadrid.AsNullableString(), param_Cliefid.AsNullableString(), param_Clzusadrid.AsNullableString(), param_Cartid.AsNullableString(), param_Cpreislisteklaid.AsNullableString(), param_Cpreisgruppeklaid.AsNullableString(), param_Cpreisaktion.AsNullableString());
    }
  }
}
