/*
 * Turns routines of one Oracle database package into typed async C# methods. Each method names a
 * routine, binds its arguments with fixed Oracle types and runs it through the DbContext the
 * caller passes in. Every method starts from PackageCall, which tags the call with this class's
 * name and the current user's ID taken from that same context. It then chains parameter
 * registrations and ends with an awaited ExecuteAsync. Function-style routines capture a return
 * parameter through an out variable and convert it after the await; procedures with output or
 * in/out arguments return a tuple built from those parameters. Several numbered methods send the
 * same routine name with different argument lists, and the service keeps no state besides the
 * injected user resolver.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using static JalraRo.Core.BL.EntityFrameworkCore.OracleParameterExtensions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Implements IPackService as a thin mapping layer. No method validates its arguments, catches
/// exceptions or caches results, so anything the package call or the database raises during
/// ExecuteAsync reaches the caller as it is.
/// </summary>
public class PackService : IPackService
{
    /// <summary>
    /// Only dependency, asked for a user ID once per database call; protected so that derived
    /// services can build their own package calls with it.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    /// <summary>
    /// The DbContext is not injected here but passed to each method, so one instance can serve
    /// calls against different contexts, and each call resolves its user from the context it runs
    /// on.
    /// </summary>
    public PackService(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Factory that every public method uses to start its call chain. The user ID is fetched again
    /// on each invocation rather than stored, so two calls on different contexts can carry
    /// different users.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        // nameof(PackService) yields the literal class name, so renaming the class changes the
        // first argument that every package call receives.
        return new EfCoreOraclePackageCall(nameof(PackService), name, context, _CurrentUserResolverService.GetUserID(context));
    }

    #region Addtoprotokollsmplan
    /// <summary>
    /// Procedure call with eleven inputs and no return parameter. The returned Task completes when
    /// ExecuteAsync does, and the caller gets no value or status back from this method.
    /// </summary>
    public async Task AddtoprotokollsmplanAsync(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Smplanid, DateTime? p_Smplandatum, double? p_Smplanzeitvon, double? p_Smplanzeitbis, string? p_Mitarbid, string? p_Entryid, DateTime? p_Lastmod, string? p_Modus, string? p_Meldung)
    {
        // Ticket, activity, plan and employee IDs are bound as NChar with size 14. p_Entryid,
        // p_Modus and p_Meldung are NVarchar2 with no size, and the two double? times go in as
        // Double.
        await PackageCall("Addtoprotokollsmplan", context)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, 14, p_Aktid)
            .AddInParam("p_Smplanid", OracleDbType.NChar, 14, p_Smplanid)
            .AddInParam("p_Smplandatum", OracleDbType.Date, p_Smplandatum)
            .AddInParam("p_Smplanzeitvon", OracleDbType.Double, p_Smplanzeitvon)
            .AddInParam("p_Smplanzeitbis", OracleDbType.Double, p_Smplanzeitbis)
            .AddInParam("p_Mitarbid", OracleDbType.NChar, 14, p_Mitarbid)
            .AddInParam("p_Entryid", OracleDbType.NVarchar2, p_Entryid)
            .AddInParam("p_Lastmod", OracleDbType.Date, p_Lastmod)
            .AddInParam("p_Modus", OracleDbType.NVarchar2, p_Modus)
            .AddInParam("p_Meldung", OracleDbType.NVarchar2, p_Meldung)
            .ExecuteAsync();
    }

    #endregion

    #region Berechneepzeitabzug
    /// <summary>
    /// Function call returning decimal?. Both amounts are non-nullable decimals bound as Double,
    /// and the two IDs are NChar without a size, unlike the size-14 IDs used in many other calls
    /// here.
    /// </summary>
    public async Task<decimal?> BerechneepzeitabzugAsync(DbContext context, decimal p_Epbetrag, string? p_Smvertrid, string? p_Tckid, decimal p_Warenrabatt)
    {
        // Placeholder only: AddReturnParam assigns a new value to this variable through its out
        // argument, so the instance created here is not the one read at the end.
        var p_Result = new OracleParameter();
        // The return parameter is registered before the inputs, which is the pattern in every
        // method of this class that reads a function result.
        await PackageCall("Berechneepzeitabzug", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Epbetrag", OracleDbType.Double, p_Epbetrag)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Warenrabatt", OracleDbType.Double, p_Warenrabatt)
            .ExecuteAsync();
        // Read only after the awaited ExecuteAsync has finished; AsNullableDecimal converts the
        // Double-typed return value to decimal?, so a null result stays null instead of becoming
        // zero.
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Berechnvertrbewperioden1
    /// <summary>
    /// Sends the routine name Berechnvertrbewperioden with thirteen inputs. The numeric suffix only
    /// tells the C# methods apart; Berechnvertrbewperioden2Async calls the same routine with fewer
    /// arguments.
    /// </summary>
    public async Task<decimal?> Berechnvertrbewperioden1Async(DbContext context, string? p_Smvertrid, int p_Periodeart, bool p_Tagespreis, DateTime p_Periodevon, DateTime p_Periodebis, int p_Einheitvon, int p_Einheitbis, string? p_Tagmonatvon, string? p_Tagmonatbis, DateTime p_Berechnvon, DateTime p_Berechnbis, int p_Dezimalstellen, int? p_Smvertrbewakttyp)
    {
        // Replaced through the out argument of AddReturnParam before anything is read.
        var p_Result = new OracleParameter();
        // p_Tagespreis is a bool yet bound as Double, and the int arguments are also bound as
        // Double; the conversion to a number happens inside AddInParam. p_Tagmonatvon and
        // p_Tagmonatbis are NChar with size 4, and p_Smvertrbewakttyp is the only nullable number
        // sent here.
        await PackageCall("Berechnvertrbewperioden", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, 14, p_Smvertrid)
            .AddInParam("p_Periodeart", OracleDbType.Double, p_Periodeart)
            .AddInParam("p_Tagespreis", OracleDbType.Double, p_Tagespreis)
            .AddInParam("p_Periodevon", OracleDbType.Date, p_Periodevon)
            .AddInParam("p_Periodebis", OracleDbType.Date, p_Periodebis)
            .AddInParam("p_Einheitvon", OracleDbType.Double, p_Einheitvon)
            .AddInParam("p_Einheitbis", OracleDbType.Double, p_Einheitbis)
            .AddInParam("p_Tagmonatvon", OracleDbType.NChar, 4, p_Tagmonatvon)
            .AddInParam("p_Tagmonatbis", OracleDbType.NChar, 4, p_Tagmonatbis)
            .AddInParam("p_Berechnvon", OracleDbType.Date, p_Berechnvon)
            .AddInParam("p_Berechnbis", OracleDbType.Date, p_Berechnbis)
            .AddInParam("p_Dezimalstellen", OracleDbType.Double, p_Dezimalstellen)
            .AddInParam("p_Smvertrbewakttyp", OracleDbType.Double, p_Smvertrbewakttyp)
            .ExecuteAsync();
        // Converted only after the await; a null result from the routine stays null.
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Berechnvertrbewperioden2
    /// <summary>
    /// Same routine as Berechnvertrbewperioden1Async, but p_Berechnvon, p_Berechnbis and
    /// p_Smvertrbewakttyp are not registered at all, rather than being sent as null, so the routine
    /// is called with ten arguments.
    /// </summary>
    public async Task<decimal?> Berechnvertrbewperioden2Async(DbContext context, string? p_Smvertrid, int p_Periodeart, bool p_Tagespreis, DateTime p_Periodevon, DateTime p_Periodebis, int p_Einheitvon, int p_Einheitbis, string? p_Tagmonatvon, string? p_Tagmonatbis, int p_Dezimalstellen)
    {
        // Overwritten by AddReturnParam through its out argument.
        var p_Result = new OracleParameter();
        // The ten shared arguments use the same names, Oracle types and sizes as in
        // Berechnvertrbewperioden1Async; keep both lists in step when the routine's signature
        // changes.
        await PackageCall("Berechnvertrbewperioden", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, 14, p_Smvertrid)
            .AddInParam("p_Periodeart", OracleDbType.Double, p_Periodeart)
            .AddInParam("p_Tagespreis", OracleDbType.Double, p_Tagespreis)
            .AddInParam("p_Periodevon", OracleDbType.Date, p_Periodevon)
            .AddInParam("p_Periodebis", OracleDbType.Date, p_Periodebis)
            .AddInParam("p_Einheitvon", OracleDbType.Double, p_Einheitvon)
            .AddInParam("p_Einheitbis", OracleDbType.Double, p_Einheitbis)
            .AddInParam("p_Tagmonatvon", OracleDbType.NChar, 4, p_Tagmonatvon)
            .AddInParam("p_Tagmonatbis", OracleDbType.NChar, 4, p_Tagmonatbis)
            .AddInParam("p_Dezimalstellen", OracleDbType.Double, p_Dezimalstellen)
            .ExecuteAsync();
        // Double return value converted to decimal? after ExecuteAsync completes.
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Checkfakturierstatus
    /// <summary>
    /// Function call for a company and a ticket: the company ID is NChar with size 3 and the ticket
    /// ID NChar with size 14.
    /// </summary>
    public async Task<int?> CheckfakturierstatusAsync(DbContext context, string? p_Firmaid, string? p_Tckid)
    {
        // Replaced through the out argument before it is read.
        var p_Result = new OracleParameter();
        // The return is declared as Double even though the method hands back an int.
        await PackageCall("Checkfakturierstatus", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Firmaid", OracleDbType.NChar, 3, p_Firmaid)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .ExecuteAsync();
        // AsNullableInt performs the Double-to-int? conversion; how fractional values are treated
        // is decided there, not in this method.
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Checkvertragsregeln
    /// <summary>
    /// The argument names Cfirmaid, Csmvertrid, Nregelntyp and Cid are passed to AddInParam exactly
    /// as written, without the p_ prefix that p_Aktartid and most other calls here use.
    /// </summary>
    public async Task<int?> CheckvertragsregelnAsync(DbContext context, string? Cfirmaid, string? Csmvertrid, int Nregelntyp, string? Cid, string? p_Aktartid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        // Company ID NChar size 3, contract ID NChar size 14, the int rule type as Double, and the
        // two remaining IDs as NVarchar2 without a size.
        await PackageCall("Checkvertragsregeln", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("Cfirmaid", OracleDbType.NChar, 3, Cfirmaid)
            .AddInParam("Csmvertrid", OracleDbType.NChar, 14, Csmvertrid)
            .AddInParam("Nregelntyp", OracleDbType.Double, Nregelntyp)
            .AddInParam("Cid", OracleDbType.NVarchar2, Cid)
            .AddInParam("p_Aktartid", OracleDbType.NVarchar2, p_Aktartid)
            .ExecuteAsync();
        // Double return converted to int? only after the awaited call has finished.
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getaktepdata
    /// <summary>
    /// Procedure call without a return parameter: three inputs, seven in/out arguments, then two
    /// more inputs, in that order. The result is a seven-element tuple read from the in/out
    /// parameters only.
    /// </summary>
    public async Task<(string? RetCaktartid, decimal? RetNepzeithdp, decimal? RetNeprabatt, decimal? RetNepbetrag, decimal? RetNepzeitvon, decimal? RetNepzeitbis, decimal? RetNepzeitrabatt)> GetaktepdataAsync(DbContext context, string? p_Aktid, string? p_Artid, decimal p_Dezimal, string? p_Mwstid, decimal p_Preis, decimal p_Rabatt1, decimal p_Rabatt2, decimal p_Rabatt3, decimal p_Rabatt4, decimal p_Rabatt5, string? p_Smvertrid, DateTime p_Bezugsdatum)
    {
        // Placeholders for the in/out parameters; each AddInOutParam call replaces its variable
        // through the out argument, so the r_ variables end up holding the parameters that carry
        // the sent values.
        var r_p_Mwstid = new OracleParameter();
        // p_Preis starts as the caller's decimal and is bound as Double like the five discount
        // values that follow.
        var r_p_Preis = new OracleParameter();
        var r_p_Rabatt1 = new OracleParameter();
        var r_p_Rabatt2 = new OracleParameter();
        var r_p_Rabatt3 = new OracleParameter();
        var r_p_Rabatt4 = new OracleParameter();
        var r_p_Rabatt5 = new OracleParameter();
        // p_Aktid, p_Artid, p_Mwstid and p_Smvertrid are NChar without a size; p_Dezimal and the
        // seven numeric in/out values are Double; p_Bezugsdatum is a non-nullable Date.
        await PackageCall("Getaktepdata", context)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Artid", OracleDbType.NChar, p_Artid)
            .AddInParam("p_Dezimal", OracleDbType.Double, p_Dezimal)
            .AddInOutParam("p_Mwstid", OracleDbType.NChar, p_Mwstid, out r_p_Mwstid)
            .AddInOutParam("p_Preis", OracleDbType.Double, p_Preis, out r_p_Preis)
            .AddInOutParam("p_Rabatt1", OracleDbType.Double, p_Rabatt1, out r_p_Rabatt1)
            .AddInOutParam("p_Rabatt2", OracleDbType.Double, p_Rabatt2, out r_p_Rabatt2)
            .AddInOutParam("p_Rabatt3", OracleDbType.Double, p_Rabatt3, out r_p_Rabatt3)
            .AddInOutParam("p_Rabatt4", OracleDbType.Double, p_Rabatt4, out r_p_Rabatt4)
            .AddInOutParam("p_Rabatt5", OracleDbType.Double, p_Rabatt5, out r_p_Rabatt5)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .AddInParam("p_Bezugsdatum", OracleDbType.Date, p_Bezugsdatum)
            .ExecuteAsync();
        // Element names come from the method signature, not from the parameter names. By position,
        // RetCaktartid holds p_Mwstid, RetNepzeithdp holds p_Preis, and RetNeprabatt through
        // RetNepzeitrabatt hold p_Rabatt1 through p_Rabatt5 in order. Each element carries the
        // final value of an in/out argument whose starting value was the caller's input.
        return (r_p_Mwstid.AsNullableString(), r_p_Preis.AsNullableDecimal(), r_p_Rabatt1.AsNullableDecimal(), r_p_Rabatt2.AsNullableDecimal(), r_p_Rabatt3.AsNullableDecimal(), r_p_Rabatt4.AsNullableDecimal(), r_p_Rabatt5.AsNullableDecimal());
    }

    #endregion

    #region Getaktfakturierdauer
    /// <summary>
    /// Single activity ID as NChar without a size; the Double return comes back as int?.
    /// </summary>
    public async Task<int?> GetaktfakturierdauerAsync(DbContext context, string? p_Aktid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getaktfakturierdauer", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .ExecuteAsync();
        // Read after ExecuteAsync; null stays null.
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getaktsortstring
    /// <summary>
    /// Function call that returns text: the activity ID is NChar size 14 and the decimal? mode is
    /// bound as Double.
    /// </summary>
    public async Task<string?> GetaktsortstringAsync(DbContext context, string? Caktid, decimal? Nsortmodus)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getaktsortstring", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("Caktid", OracleDbType.NChar, 14, Caktid)
            .AddInParam("Nsortmodus", OracleDbType.Double, Nsortmodus)
            .ExecuteAsync();
        // NVarchar2 return value read as string?, after the call has completed.
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getaktstundenpaketdauer
    /// <summary>
    /// Same shape as GetaktfakturierdauerAsync, one NChar activity ID and a Double return read as
    /// int?, but sends the routine name Getaktstundenpaketdauer.
    /// </summary>
    public async Task<int?> GetaktstundenpaketdauerAsync(DbContext context, string? p_Aktid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getaktstundenpaketdauer", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .ExecuteAsync();
        // Converted to int? after the await.
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getakttckdata
    /// <summary>
    /// Function call with no inputs at all: the only registered parameter is the NChar return
    /// value.
    /// </summary>
    public async Task<string?> GetakttckdataAsync(DbContext context)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getakttckdata", context)
            .AddReturnParam(OracleDbType.NChar, out p_Result)
            .ExecuteAsync();
        // An NChar return is read with AsNullableString; any padding of the fixed-length value is
        // left as the provider delivers it.
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getauftickets
    /// <summary>
    /// Order ID bound as NChar size 14; the NVarchar2 return is read as string?.
    /// </summary>
    public async Task<string?> GetaufticketsAsync(DbContext context, string? p_Aufid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getauftickets", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Aufid", OracleDbType.NChar, 14, p_Aufid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getbilfilterfolge
    /// <summary>
    /// Returns decimal? from a Double return parameter; p_Id is NChar size 14 and Cfirmaid NChar
    /// size 3, with Cfirmaid sent without the p_ prefix.
    /// </summary>
    public async Task<decimal?> GetbilfilterfolgeAsync(DbContext context, string? p_Id, string? Cfirmaid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getbilfilterfolge", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Id", OracleDbType.NChar, 14, p_Id)
            .AddInParam("Cfirmaid", OracleDbType.NChar, 3, Cfirmaid)
            .ExecuteAsync();
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Getepklaid
    /// <summary>
    /// Four IDs, all NChar without a size, in the order customer, additional address, project
    /// address, contract; the result is NVarchar2 text.
    /// </summary>
    public async Task<string?> GetepklaidAsync(DbContext context, string? p_Kunid, string? p_Kzusadrid, string? p_Projektkzusadrid, string? p_Smvertrid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getepklaid", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Kunid", OracleDbType.NChar, p_Kunid)
            .AddInParam("p_Kzusadrid", OracleDbType.NChar, p_Kzusadrid)
            .AddInParam("p_Projektkzusadrid", OracleDbType.NChar, p_Projektkzusadrid)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getepklaid2
    /// <summary>
    /// Arguments use an _In suffix instead of the p_ prefix; Ddatum_In is a non-nullable Date and
    /// the int Nzeit_In is bound as Double. The return is NChar.
    /// </summary>
    public async Task<string?> Getepklaid2Async(DbContext context, string? Cfirmaid_In, string? Csmvertrid_In, DateTime Ddatum_In, int Nzeit_In)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getepklaid2", context)
            .AddReturnParam(OracleDbType.NChar, out p_Result)
            .AddInParam("Cfirmaid_In", OracleDbType.NChar, 3, Cfirmaid_In)
            .AddInParam("Csmvertrid_In", OracleDbType.NChar, 14, Csmvertrid_In)
            .AddInParam("Ddatum_In", OracleDbType.Date, Ddatum_In)
            .AddInParam("Nzeit_In", OracleDbType.Double, Nzeit_In)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getepzeitvonpaketrundung
    /// <summary>
    /// Company ID bound as NChar without a size here, unlike the size-3 company IDs in several
    /// other calls.
    /// </summary>
    public async Task<decimal?> GetepzeitvonpaketrundungAsync(DbContext context, string? p_Firmaid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getepzeitvonpaketrundung", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Firmaid", OracleDbType.NChar, p_Firmaid)
            .ExecuteAsync();
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Getkoaid4aktersatzteil
    /// <summary>
    /// Company and article IDs as NChar without a size; NVarchar2 return read as string?.
    /// </summary>
    public async Task<string?> Getkoaid4aktersatzteilAsync(DbContext context, string? p_Firmaid, string? p_Artid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getkoaid4aktersatzteil", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Firmaid", OracleDbType.NChar, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.NChar, p_Artid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getmvertrstundenverbraucht
    /// <summary>
    /// The return parameter is typed Decimal rather than Double, as it is in
    /// GetsmvertrverbrauchtAsync and GetticketfakturierbetragAsync. p_Mitwertpaket is a nullable
    /// decimal sent as Double.
    /// </summary>
    public async Task<decimal?> GetmvertrstundenverbrauchtAsync(DbContext context, string? p_Smvertrid, decimal? p_Mitwertpaket)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getmvertrstundenverbraucht", context)
            .AddReturnParam(OracleDbType.Decimal, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .AddInParam("p_Mitwertpaket", OracleDbType.Double, p_Mitwertpaket)
            .ExecuteAsync();
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Getmwstid
    /// <summary>
    /// Three IDs, ticket, activity and article, as NChar without a size; NVarchar2 result read as
    /// string?.
    /// </summary>
    public async Task<string?> GetmwstidAsync(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Artid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getmwstid", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Artid", OracleDbType.NChar, p_Artid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getpreis1
    /// <summary>
    /// Sends routine Getpreis with six inputs, four outputs and then p_Preisschlid. It registers
    /// three fewer outputs than Getpreis2Async, with no p_Rabatt3 to p_Rabatt5, and sends no date.
    /// </summary>
    public async Task<(decimal? RetEkpreis, decimal? RetVkpreis, decimal? RetRabatt1, decimal? RetListenpreis)> Getpreis1Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Artid, decimal p_Npreisart, string? p_Massid, string? p_Mwstid, string? p_Preisschlid)
    {
        // Output placeholders, each replaced by AddOutParam through its out argument; their
        // starting values are never sent.
        var p_Preis = new OracleParameter();
        var p_Rabatt1 = new OracleParameter();
        var p_Rabatt2 = new OracleParameter();
        var p_Preispreiseinheit = new OracleParameter();
        // Outputs sit between p_Mwstid and p_Preisschlid in the chain, in the order the calls list
        // them; inputs and outputs are not grouped separately.
        await PackageCall("Getpreis", context)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Artid", OracleDbType.NChar, p_Artid)
            .AddInParam("p_Npreisart", OracleDbType.Double, p_Npreisart)
            .AddInParam("p_Massid", OracleDbType.NChar, p_Massid)
            .AddInParam("p_Mwstid", OracleDbType.NChar, p_Mwstid)
            .AddOutParam("p_Preis", OracleDbType.Double, out p_Preis)
            .AddOutParam("p_Rabatt1", OracleDbType.Double, out p_Rabatt1)
            .AddOutParam("p_Rabatt2", OracleDbType.Double, out p_Rabatt2)
            .AddOutParam("p_Preispreiseinheit", OracleDbType.Double, out p_Preispreiseinheit)
            .AddInParam("p_Preisschlid", OracleDbType.NChar, p_Preisschlid)
            .ExecuteAsync();
        // By position, RetEkpreis holds p_Preis, RetVkpreis holds p_Rabatt1, RetRabatt1 holds
        // p_Rabatt2 and RetListenpreis holds p_Preispreiseinheit; each is converted from Double to
        // decimal?.
        return (p_Preis.AsNullableDecimal(), p_Rabatt1.AsNullableDecimal(), p_Rabatt2.AsNullableDecimal(), p_Preispreiseinheit.AsNullableDecimal());
    }

    #endregion

    #region Getpreis2
    /// <summary>
    /// Same routine and inputs as Getpreis1Async, but registers seven outputs, p_Preis, p_Rabatt1
    /// to p_Rabatt5 and p_Preispreiseinheit, and returns all of them.
    /// </summary>
    public async Task<(decimal? RetEkpreis, decimal? RetVkpreis, decimal? RetRabatt1, decimal? RetRabatt2, decimal? RetRabatt3, decimal? RetRabatt4, decimal? RetRabatt5)> Getpreis2Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Artid, decimal p_Npreisart, string? p_Massid, string? p_Mwstid, string? p_Preisschlid)
    {
        // Output placeholders replaced through the out arguments of AddOutParam.
        var p_Preis = new OracleParameter();
        var p_Rabatt1 = new OracleParameter();
        var p_Rabatt2 = new OracleParameter();
        var p_Rabatt3 = new OracleParameter();
        var p_Rabatt4 = new OracleParameter();
        var p_Rabatt5 = new OracleParameter();
        var p_Preispreiseinheit = new OracleParameter();
        // The order of the outputs matches Getpreis1Async for the shared names, with p_Rabatt3 to
        // p_Rabatt5 inserted before p_Preispreiseinheit.
        await PackageCall("Getpreis", context)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Artid", OracleDbType.NChar, p_Artid)
            .AddInParam("p_Npreisart", OracleDbType.Double, p_Npreisart)
            .AddInParam("p_Massid", OracleDbType.NChar, p_Massid)
            .AddInParam("p_Mwstid", OracleDbType.NChar, p_Mwstid)
            .AddOutParam("p_Preis", OracleDbType.Double, out p_Preis)
            .AddOutParam("p_Rabatt1", OracleDbType.Double, out p_Rabatt1)
            .AddOutParam("p_Rabatt2", OracleDbType.Double, out p_Rabatt2)
            .AddOutParam("p_Rabatt3", OracleDbType.Double, out p_Rabatt3)
            .AddOutParam("p_Rabatt4", OracleDbType.Double, out p_Rabatt4)
            .AddOutParam("p_Rabatt5", OracleDbType.Double, out p_Rabatt5)
            .AddOutParam("p_Preispreiseinheit", OracleDbType.Double, out p_Preispreiseinheit)
            .AddInParam("p_Preisschlid", OracleDbType.NChar, p_Preisschlid)
            .ExecuteAsync();
        // By position, RetEkpreis holds p_Preis, RetVkpreis holds p_Rabatt1, RetRabatt1 to
        // RetRabatt4 hold p_Rabatt2 to p_Rabatt5, and RetRabatt5 holds p_Preispreiseinheit.
        return (p_Preis.AsNullableDecimal(), p_Rabatt1.AsNullableDecimal(), p_Rabatt2.AsNullableDecimal(), p_Rabatt3.AsNullableDecimal(), p_Rabatt4.AsNullableDecimal(), p_Rabatt5.AsNullableDecimal(), p_Preispreiseinheit.AsNullableDecimal());
    }

    #endregion

    #region Getpreis3
    /// <summary>
    /// Like Getpreis2Async, plus a non-nullable p_Datum bound as Date directly before
    /// p_Preisschlid.
    /// </summary>
    public async Task<(decimal? RetEkpreis, decimal? RetVkpreis, decimal? RetRabatt1, decimal? RetRabatt2, decimal? RetRabatt3, decimal? RetRabatt4, decimal? RetRabatt5)> Getpreis3Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Artid, decimal p_Npreisart, string? p_Massid, string? p_Mwstid, DateTime p_Datum, string? p_Preisschlid)
    {
        // Output placeholders replaced through the out arguments of AddOutParam.
        var p_Preis = new OracleParameter();
        var p_Rabatt1 = new OracleParameter();
        var p_Rabatt2 = new OracleParameter();
        var p_Rabatt3 = new OracleParameter();
        var p_Rabatt4 = new OracleParameter();
        var p_Rabatt5 = new OracleParameter();
        var p_Preispreiseinheit = new OracleParameter();
        // Apart from p_Datum, the parameter list is identical to Getpreis2Async, so changes to the
        // shared part belong in both methods.
        await PackageCall("Getpreis", context)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Artid", OracleDbType.NChar, p_Artid)
            .AddInParam("p_Npreisart", OracleDbType.Double, p_Npreisart)
            .AddInParam("p_Massid", OracleDbType.NChar, p_Massid)
            .AddInParam("p_Mwstid", OracleDbType.NChar, p_Mwstid)
            .AddOutParam("p_Preis", OracleDbType.Double, out p_Preis)
            .AddOutParam("p_Rabatt1", OracleDbType.Double, out p_Rabatt1)
            .AddOutParam("p_Rabatt2", OracleDbType.Double, out p_Rabatt2)
            .AddOutParam("p_Rabatt3", OracleDbType.Double, out p_Rabatt3)
            .AddOutParam("p_Rabatt4", OracleDbType.Double, out p_Rabatt4)
            .AddOutParam("p_Rabatt5", OracleDbType.Double, out p_Rabatt5)
            .AddOutParam("p_Preispreiseinheit", OracleDbType.Double, out p_Preispreiseinheit)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Preisschlid", OracleDbType.NChar, p_Preisschlid)
            .ExecuteAsync();
        // Same positional mapping as Getpreis2Async: RetEkpreis takes p_Preis and RetRabatt5 takes
        // p_Preispreiseinheit.
        return (p_Preis.AsNullableDecimal(), p_Rabatt1.AsNullableDecimal(), p_Rabatt2.AsNullableDecimal(), p_Rabatt3.AsNullableDecimal(), p_Rabatt4.AsNullableDecimal(), p_Rabatt5.AsNullableDecimal(), p_Preispreiseinheit.AsNullableDecimal());
    }

    #endregion

    #region Getrtfromvertrag
    /// <summary>
    /// Ticket ID as NChar without a size; the NChar return is read as string?.
    /// </summary>
    public async Task<string?> GetrtfromvertragAsync(DbContext context, string? p_Tckid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getrtfromvertrag", context)
            .AddReturnParam(OracleDbType.NChar, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getsmfakartid
    /// <summary>
    /// One contract ID, NChar without a size; NVarchar2 result read as string?.
    /// </summary>
    public async Task<string?> GetsmfakartidAsync(DbContext context, string? p_Smvertrid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getsmfakartid", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getsmvatfaelligkeit
    /// <summary>
    /// The only method here whose return parameter is a Date. Three IDs are NChar size 14, the
    /// three nullable decimals go as Double, and the three nullable dates as Date.
    /// </summary>
    public async Task<DateTime?> GetsmvatfaelligkeitAsync(DbContext context, string? p_Smvertrid, string? p_Poolsmvertrid, string? p_Smvatid, decimal? p_Smvertrvorauszahlung, DateTime? p_Smvatdatumvon, DateTime? p_Smvatdatumbis, DateTime? p_Smvatfaelligkeit, decimal? p_Smvattyp, decimal? p_Smvatlast)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getsmvatfaelligkeit", context)
            .AddReturnParam(OracleDbType.Date, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, 14, p_Smvertrid)
            .AddInParam("p_Poolsmvertrid", OracleDbType.NChar, 14, p_Poolsmvertrid)
            .AddInParam("p_Smvatid", OracleDbType.NChar, 14, p_Smvatid)
            .AddInParam("p_Smvertrvorauszahlung", OracleDbType.Double, p_Smvertrvorauszahlung)
            .AddInParam("p_Smvatdatumvon", OracleDbType.Date, p_Smvatdatumvon)
            .AddInParam("p_Smvatdatumbis", OracleDbType.Date, p_Smvatdatumbis)
            .AddInParam("p_Smvatfaelligkeit", OracleDbType.Date, p_Smvatfaelligkeit)
            .AddInParam("p_Smvattyp", OracleDbType.Double, p_Smvattyp)
            .AddInParam("p_Smvatlast", OracleDbType.Double, p_Smvatlast)
            .ExecuteAsync();
        // AsNullableDateTime turns the Date return into DateTime?, so a null result from the
        // routine reaches the caller as null.
        return p_Result.AsNullableDateTime();
    }

    #endregion

    #region Getsmvertrids1
    /// <summary>
    /// Sends routine Getsmvertrids with ten inputs. Unlike Getsmvertrids2Async it includes
    /// p_Teamid, and its two flags are non-nullable ints bound as Double.
    /// </summary>
    public async Task<string?> Getsmvertrids1Async(DbContext context, string? p_Kunid, string? p_Kunrechntraegerid, DateTime? p_Datum, string? p_Snid, string? p_Aktregid, string? p_Smfakartid, string? p_Aktartid, int p_Flagchecken, int p_Checkstundenpaket, string? p_Teamid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getsmvertrids", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Kunid", OracleDbType.NChar, p_Kunid)
            .AddInParam("p_Kunrechntraegerid", OracleDbType.NChar, p_Kunrechntraegerid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Snid", OracleDbType.NChar, p_Snid)
            .AddInParam("p_Aktregid", OracleDbType.NChar, p_Aktregid)
            .AddInParam("p_Smfakartid", OracleDbType.NChar, p_Smfakartid)
            .AddInParam("p_Aktartid", OracleDbType.NChar, p_Aktartid)
            .AddInParam("p_Flagchecken", OracleDbType.Double, p_Flagchecken)
            .AddInParam("p_Checkstundenpaket", OracleDbType.Double, p_Checkstundenpaket)
            .AddInParam("p_Teamid", OracleDbType.NChar, p_Teamid)
            .ExecuteAsync();
        // NVarchar2 result read as string? after the call has completed.
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getsmvertrids2
    /// <summary>
    /// Same routine as Getsmvertrids1Async without p_Teamid, which is not registered at all; here
    /// the two flags are int?, so callers can pass null.
    /// </summary>
    public async Task<string?> Getsmvertrids2Async(DbContext context, string? p_Kunid, string? p_Kunrechntraegerid, DateTime? p_Datum, string? p_Snid, string? p_Aktregid, string? p_Smfakartid, string? p_Aktartid, int? p_Flagchecken, int? p_Checkstundenpaket)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getsmvertrids", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Kunid", OracleDbType.NChar, p_Kunid)
            .AddInParam("p_Kunrechntraegerid", OracleDbType.NChar, p_Kunrechntraegerid)
            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
            .AddInParam("p_Snid", OracleDbType.NChar, p_Snid)
            .AddInParam("p_Aktregid", OracleDbType.NChar, p_Aktregid)
            .AddInParam("p_Smfakartid", OracleDbType.NChar, p_Smfakartid)
            .AddInParam("p_Aktartid", OracleDbType.NChar, p_Aktartid)
            .AddInParam("p_Flagchecken", OracleDbType.Double, p_Flagchecken)
            .AddInParam("p_Checkstundenpaket", OracleDbType.Double, p_Checkstundenpaket)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getsmvertrpauschalbetrag
    /// <summary>
    /// Contract ID NChar size 14, two non-nullable dates, and a decimal mode sent as Double; the
    /// Double return comes back as decimal?.
    /// </summary>
    public async Task<decimal?> GetsmvertrpauschalbetragAsync(DbContext context, string? p_Smvertrid, DateTime p_Datumvon, DateTime p_Datumbis, decimal p_Modus)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getsmvertrpauschalbetrag", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, 14, p_Smvertrid)
            .AddInParam("p_Datumvon", OracleDbType.Date, p_Datumvon)
            .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .ExecuteAsync();
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Getsmvertrverbraucht
    /// <summary>
    /// Decimal-typed return parameter; contract and ticket IDs as NChar without a size.
    /// </summary>
    public async Task<decimal?> GetsmvertrverbrauchtAsync(DbContext context, string? p_Smvertrid, string? p_Tckid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getsmvertrverbraucht", context)
            .AddReturnParam(OracleDbType.Decimal, out p_Result)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .ExecuteAsync();
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Gettckprotokollinfo
    /// <summary>
    /// The two bool? flags are bound as Double, p_Tckid as NChar size 14 and p_Sprid as NChar size
    /// 3; the NVarchar2 result is read as string?.
    /// </summary>
    public async Task<string?> GettckprotokollinfoAsync(DbContext context, string? p_Tckid, bool? p_Viewall, string? p_Sprid, bool? p_Viewdet)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Gettckprotokollinfo", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .AddInParam("p_Viewall", OracleDbType.Double, p_Viewall)
            .AddInParam("p_Sprid", OracleDbType.NChar, 3, p_Sprid)
            .AddInParam("p_Viewdet", OracleDbType.Double, p_Viewdet)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Gettcksortstring
    /// <summary>
    /// Same shape as GetaktsortstringAsync, with Ctckid in place of Caktid and the routine name
    /// Gettcksortstring.
    /// </summary>
    public async Task<string?> GettcksortstringAsync(DbContext context, string? Ctckid, decimal? Nsortmodus)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Gettcksortstring", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("Ctckid", OracleDbType.NChar, 14, Ctckid)
            .AddInParam("Nsortmodus", OracleDbType.Double, Nsortmodus)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getticketfakturierbetrag
    /// <summary>
    /// One ticket ID; the Decimal-typed return is read as decimal?.
    /// </summary>
    public async Task<decimal?> GetticketfakturierbetragAsync(DbContext context, string? p_Tckid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getticketfakturierbetrag", context)
            .AddReturnParam(OracleDbType.Decimal, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .ExecuteAsync();
        return p_Result.AsNullableDecimal();
    }

    #endregion

    #region Getticketfakturierdauer
    /// <summary>
    /// The three Getticketfakturierdauer methods have identical signatures and bindings and differ
    /// only in the routine name they send.
    /// </summary>
    public async Task<int?> GetticketfakturierdauerAsync(DbContext context, string? p_Tckid, int? p_Modus)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getticketfakturierdauer", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getticketfakturierdauer2
    /// <summary>
    /// Sends Getticketfakturierdauer2; p_Modus is int? bound as Double.
    /// </summary>
    public async Task<int?> Getticketfakturierdauer2Async(DbContext context, string? p_Tckid, int? p_Modus)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getticketfakturierdauer2", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getticketfakturierdauer3
    /// <summary>
    /// Sends Getticketfakturierdauer3 with the same two arguments as the two methods above.
    /// </summary>
    public async Task<int?> Getticketfakturierdauer3Async(DbContext context, string? p_Tckid, int? p_Modus)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getticketfakturierdauer3", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getticketstundenpaketdauer
    /// <summary>
    /// Ticket and contract IDs as NChar without a size; the Double return is converted to int?.
    /// </summary>
    public async Task<int?> GetticketstundenpaketdauerAsync(DbContext context, string? p_Tckid, string? p_Smvertrid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getticketstundenpaketdauer", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Getvalueprioritaeten
    /// <summary>
    /// First of five methods with the same shape: an ID of NChar size 14, a field name and default
    /// as NChar without a size, a decimal mode as Double, and p_Sprid as NChar size 3. Only the
    /// routine name differs.
    /// </summary>
    public async Task<string?> GetvalueprioritaetenAsync(DbContext context, string? p_Id, string? p_Feld, decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getvalueprioritaeten", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Id", OracleDbType.NChar, 14, p_Id)
            .AddInParam("p_Feld", OracleDbType.NChar, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .AddInParam("p_Default", OracleDbType.NChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.NChar, 3, p_Sprid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getvaluesmfakturierarten
    /// <summary>
    /// Same arguments and bindings as GetvalueprioritaetenAsync; sends Getvaluesmfakturierarten.
    /// </summary>
    public async Task<string?> GetvaluesmfakturierartenAsync(DbContext context, string? p_Id, string? p_Feld, decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getvaluesmfakturierarten", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Id", OracleDbType.NChar, 14, p_Id)
            .AddInParam("p_Feld", OracleDbType.NChar, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .AddInParam("p_Default", OracleDbType.NChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.NChar, 3, p_Sprid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getvaluesmsondertarife
    /// <summary>
    /// Same arguments and bindings as GetvalueprioritaetenAsync; sends Getvaluesmsondertarife.
    /// </summary>
    public async Task<string?> GetvaluesmsondertarifeAsync(DbContext context, string? p_Id, string? p_Feld, decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getvaluesmsondertarife", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Id", OracleDbType.NChar, 14, p_Id)
            .AddInParam("p_Feld", OracleDbType.NChar, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .AddInParam("p_Default", OracleDbType.NChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.NChar, 3, p_Sprid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getvaluesmvertraege
    /// <summary>
    /// Same arguments and bindings as GetvalueprioritaetenAsync; sends Getvaluesmvertraege.
    /// </summary>
    public async Task<string?> GetvaluesmvertraegeAsync(DbContext context, string? p_Id, string? p_Feld, decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Getvaluesmvertraege", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Id", OracleDbType.NChar, 14, p_Id)
            .AddInParam("p_Feld", OracleDbType.NChar, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .AddInParam("p_Default", OracleDbType.NChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.NChar, 3, p_Sprid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Getvaluesmzustaende
    /// <summary>
    /// Same arguments and bindings as GetvalueprioritaetenAsync; sends Getvaluesmzustaende.
    /// </summary>
    public async Task<string?> GetvaluesmzustaendeAsync(DbContext context, string? p_Id, string? p_Feld, decimal p_Modus, string? p_Default, string? p_Sprid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Getvaluesmzustaende", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Id", OracleDbType.NChar, 14, p_Id)
            .AddInParam("p_Feld", OracleDbType.NChar, p_Feld)
            .AddInParam("p_Modus", OracleDbType.Double, p_Modus)
            .AddInParam("p_Default", OracleDbType.NChar, p_Default)
            .AddInParam("p_Sprid", OracleDbType.NChar, 3, p_Sprid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Recalcsmvertrstundenverbraucht
    /// <summary>
    /// Procedure call with the same two inputs as GetmvertrstundenverbrauchtAsync, but no return
    /// parameter is registered, so nothing is read back.
    /// </summary>
    public async Task RecalcsmvertrstundenverbrauchtAsync(DbContext context, string? p_Smvertrid, decimal? p_Mitwertpaket)
    {
        await PackageCall("Recalcsmvertrstundenverbraucht", context)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .AddInParam("p_Mitwertpaket", OracleDbType.Double, p_Mitwertpaket)
            .ExecuteAsync();
    }

    #endregion

    #region Recalcsmvertrverbraucht
    /// <summary>
    /// Procedure call with a single contract ID as NChar without a size and no result.
    /// </summary>
    public async Task RecalcsmvertrverbrauchtAsync(DbContext context, string? p_Smvertrid)
    {
        await PackageCall("Recalcsmvertrverbraucht", context)
            .AddInParam("p_Smvertrid", OracleDbType.NChar, p_Smvertrid)
            .ExecuteAsync();
    }

    #endregion

    #region Setaktabhaegigkeiten
    /// <summary>
    /// Company ID NChar size 3 and activity ID NChar size 14, passed without the p_ prefix; no
    /// result is read.
    /// </summary>
    public async Task SetaktabhaegigkeitenAsync(DbContext context, string? Cfirmaid, string? Caktid)
    {
        await PackageCall("Setaktabhaegigkeiten", context)
            .AddInParam("Cfirmaid", OracleDbType.NChar, 3, Cfirmaid)
            .AddInParam("Caktid", OracleDbType.NChar, 14, Caktid)
            .ExecuteAsync();
    }

    #endregion

    #region Setakttckdata
    /// <summary>
    /// Sends a single NVarchar2 value with no size and no return parameter; GetakttckdataAsync
    /// calls a routine with the matching name that takes no inputs.
    /// </summary>
    public async Task SetakttckdataAsync(DbContext context, string? p_Data)
    {
        await PackageCall("Setakttckdata", context)
            .AddInParam("p_Data", OracleDbType.NVarchar2, p_Data)
            .ExecuteAsync();
    }

    #endregion

    #region Setepzeitvonpaketrundung
    /// <summary>
    /// Sends one non-nullable decimal as Double; unlike GetepzeitvonpaketrundungAsync, no company
    /// ID is passed.
    /// </summary>
    public async Task SetepzeitvonpaketrundungAsync(DbContext context, decimal p_Epzeitvonstundenpaketrundung)
    {
        await PackageCall("Setepzeitvonpaketrundung", context)
            .AddInParam("p_Epzeitvonstundenpaketrundung", OracleDbType.Double, p_Epzeitvonstundenpaketrundung)
            .ExecuteAsync();
    }

    #endregion

    #region Sucheueberalletexte
    /// <summary>
    /// Company ID NChar size 3, ticket and activity IDs NChar size 14, search text NVarchar2
    /// without a size; the Double return becomes int?.
    /// </summary>
    public async Task<int?> SucheueberalletexteAsync(DbContext context, string? p_Firmaid, string? p_Tckid, string? p_Aktid, string? p_Searchstring)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Sucheueberalletexte", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Firmaid", OracleDbType.NChar, 3, p_Firmaid)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, 14, p_Aktid)
            .AddInParam("p_Searchstring", OracleDbType.NVarchar2, p_Searchstring)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Updabhsmzustandid1
    /// <summary>
    /// Sends routine Updabhsmzustandid with four NChar IDs, ticket, activity, old state and new
    /// state; Updabhsmzustandid2Async adds a fifth argument.
    /// </summary>
    public async Task<int?> Updabhsmzustandid1Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Oldsmzustandid, string? p_Newsmzustandid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Updabhsmzustandid", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Oldsmzustandid", OracleDbType.NChar, p_Oldsmzustandid)
            .AddInParam("p_Newsmzustandid", OracleDbType.NChar, p_Newsmzustandid)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Updabhsmzustandid2
    /// <summary>
    /// Same routine and first four arguments as Updabhsmzustandid1Async, plus p_Alleaktivitaeten as
    /// a non-nullable decimal bound as Double.
    /// </summary>
    public async Task<int?> Updabhsmzustandid2Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Oldsmzustandid, string? p_Newsmzustandid, decimal p_Alleaktivitaeten)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Updabhsmzustandid", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Oldsmzustandid", OracleDbType.NChar, p_Oldsmzustandid)
            .AddInParam("p_Newsmzustandid", OracleDbType.NChar, p_Newsmzustandid)
            .AddInParam("p_Alleaktivitaeten", OracleDbType.Double, p_Alleaktivitaeten)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Updatelager1
    /// <summary>
    /// Sends routine Updatelager with the argument names Cfirmaid and Caktid, both NChar without a
    /// size.
    /// </summary>
    public async Task<int?> Updatelager1Async(DbContext context, string? Cfirmaid, string? Caktid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Updatelager", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("Cfirmaid", OracleDbType.NChar, Cfirmaid)
            .AddInParam("Caktid", OracleDbType.NChar, Caktid)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Updatelager2
    /// <summary>
    /// Same routine as Updatelager1Async, but the names are p_Firmaid and p_Aktid, and an int
    /// p_Commit is added as Double; the two methods are not interchangeable in the names they send.
    /// </summary>
    public async Task<int?> Updatelager2Async(DbContext context, string? p_Firmaid, string? p_Aktid, int p_Commit)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Updatelager", context)
            .AddReturnParam(OracleDbType.Double, out p_Result)
            .AddInParam("p_Firmaid", OracleDbType.NChar, p_Firmaid)
            .AddInParam("p_Aktid", OracleDbType.NChar, p_Aktid)
            .AddInParam("p_Commit", OracleDbType.Double, p_Commit)
            .ExecuteAsync();
        return p_Result.AsNullableInt();
    }

    #endregion

    #region Updatesmplanzeiten1
    /// <summary>
    /// Sends routine Updatesmplanzeiten with the same first nine arguments, names, types and sizes
    /// as AddtoprotokollsmplanAsync, and reads an NChar result as string?.
    /// </summary>
    public async Task<string?> Updatesmplanzeiten1Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Smplanid, DateTime? p_Smplandatum, double? p_Smplanzeitvon, double? p_Smplanzeitbis, string? p_Mitarbid, string? p_Entryid, DateTime? p_Lastmod)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Updatesmplanzeiten", context)
            .AddReturnParam(OracleDbType.NChar, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, 14, p_Aktid)
            .AddInParam("p_Smplanid", OracleDbType.NChar, 14, p_Smplanid)
            .AddInParam("p_Smplandatum", OracleDbType.Date, p_Smplandatum)
            .AddInParam("p_Smplanzeitvon", OracleDbType.Double, p_Smplanzeitvon)
            .AddInParam("p_Smplanzeitbis", OracleDbType.Double, p_Smplanzeitbis)
            .AddInParam("p_Mitarbid", OracleDbType.NChar, 14, p_Mitarbid)
            .AddInParam("p_Entryid", OracleDbType.NVarchar2, p_Entryid)
            .AddInParam("p_Lastmod", OracleDbType.Date, p_Lastmod)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Updatesmplanzeiten2
    /// <summary>
    /// Same routine as Updatesmplanzeiten1Async, but p_Entryid is dropped and p_Globalentryid and
    /// p_Itementryid, both NVarchar2, follow p_Lastmod.
    /// </summary>
    public async Task<string?> Updatesmplanzeiten2Async(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Smplanid, DateTime? p_Smplandatum, double? p_Smplanzeitvon, double? p_Smplanzeitbis, string? p_Mitarbid, DateTime? p_Lastmod, string? p_Globalentryid, string? p_Itementryid)
    {
        // Replaced through the out argument of AddReturnParam.
        var p_Result = new OracleParameter();
        await PackageCall("Updatesmplanzeiten", context)
            .AddReturnParam(OracleDbType.NChar, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, 14, p_Aktid)
            .AddInParam("p_Smplanid", OracleDbType.NChar, 14, p_Smplanid)
            .AddInParam("p_Smplandatum", OracleDbType.Date, p_Smplandatum)
            .AddInParam("p_Smplanzeitvon", OracleDbType.Double, p_Smplanzeitvon)
            .AddInParam("p_Smplanzeitbis", OracleDbType.Double, p_Smplanzeitbis)
            .AddInParam("p_Mitarbid", OracleDbType.NChar, 14, p_Mitarbid)
            .AddInParam("p_Lastmod", OracleDbType.Date, p_Lastmod)
            .AddInParam("p_Globalentryid", OracleDbType.NVarchar2, p_Globalentryid)
            .AddInParam("p_Itementryid", OracleDbType.NVarchar2, p_Itementryid)
            .ExecuteAsync();
        return p_Result.AsNullableString();
    }

    #endregion

    #region Updatesmplanzustand
    /// <summary>
    /// Ticket and activity IDs NChar size 14, categories and entry ID NVarchar2 without a size; the
    /// NVarchar2 result is read as string?.
    /// </summary>
    public async Task<string?> UpdatesmplanzustandAsync(DbContext context, string? p_Tckid, string? p_Aktid, string? p_Categories, string? p_Entryid)
    {
        // Replaced through the out argument before being read.
        var p_Result = new OracleParameter();
        await PackageCall("Updatesmplanzustand", context)
            .AddReturnParam(OracleDbType.NVarchar2, out p_Result)
            .AddInParam("p_Tckid", OracleDbType.NChar, 14, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.NChar, 14, p_Aktid)
            .AddInParam("p_Categories", OracleDbType.NVarchar2, p_Categories)
            .AddInParam("p_Entryid", OracleDbType.NVarchar2, p_Entryid)
            .ExecuteAsync();
        // Read only after ExecuteAsync has completed; a null return stays null.
        return p_Result.AsNullableString();
    }

    #endregion

}
