/*
 * Wraps procedures of the Oracle package PackBestellungen1 as async methods that run over an EF
 * Core DbContext. Each public method gets a fresh call object from the private PackageCall helper,
 * which carries the package name, the procedure name and the user id resolved from that same
 * context. The method then chains its return, in and in/out parameters in the order written and
 * awaits ExecuteAsync. Output parameters are captured through out variables while the chain is
 * built, and are read back as a tuple after execution. Apart from the injected user resolver the
 * class keeps no state, so its calls do not depend on each other.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

public class PackBestellungen1 : IPackBestellungen1
{
    /// <summary>
    /// Used only inside PackageCall, so the user id is looked up again on every call rather than
    /// cached.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackBestellungen1(ICurrentUserResolverService currentUserResolverService)
    {
        this._CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Every public method goes through here, so the package name is fixed in one place. The user
    /// id comes from the same DbContext that runs the call.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("PackBestellungen1", name, context, this._CurrentUserResolverService.GetUserID(context));
    }

    /// <returns>String p_Lagerbewid();String p_Errorstring();String p_Warningstring()</returns>
    public async Task<(string strbewid, string strError, string strWarning)> Createbestbew1Async(DbContext context, string? p_Firmaid, string? p_Bestid, string? p_Artid, string? p_Artmatrixid, decimal p_Mengevpk1, decimal p_Menge, int p_Lagerbewsuche, string? p_Lagerbewid, string? p_Benid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
    {
        // These locals are assigned by the out arguments while the chain is being built, before
        // ExecuteAsync runs. Reading them after the await gives the values the procedure left in
        // them.
        OracleParameter r_Lagerbewid = null;
        OracleParameter r_Errorstring = null;
        OracleParameter r_Warningstring = null;

        // The caller's p_Errorstring and p_Warningstring are sent in, and whatever the procedure
        // leaves in them is read back. p_Commit may be null here, while the other Createbestbew
        // wrapper requires a value.
        await this.PackageCall("Createbestbew", context)
            .AddReturnParam(OracleDbType.Varchar2, out r_Lagerbewid)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Bestid", OracleDbType.Varchar2, p_Bestid)
            .AddInParam("p_Artid", OracleDbType.Varchar2, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.Varchar2, p_Artmatrixid)
            .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Lagerbewsuche", OracleDbType.Number, p_Lagerbewsuche)
            .AddInParam("p_Lagerbewid", OracleDbType.Varchar2, p_Lagerbewid)
            .AddInParam("p_Benid", OracleDbType.Varchar2, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out r_Errorstring)
            .AddInOutParam("p_Warningstring", OracleDbType.NVarchar2, p_Warningstring, out r_Warningstring)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)

            .ExecuteAsync()
            ;

        // The first slot holds the procedure's return value, described as p_Lagerbewid, even
        // though the tuple names it strbewid. Error and warning follow in parameter order.
        return (
            r_Lagerbewid.AsNullableString(),
            r_Errorstring.AsNullableString(),
            r_Warningstring.AsNullableString()
        );
    }

    /// <returns>String p_Lagerbewid();String p_Errorstring();String p_Warningstring()</returns>
    public async Task<(string ResultID, string ErrorMessage, string Warning)> Createbestbew2Async(DbContext context, string p_Firmaid, string? p_Bestid, string? p_Artid, string? p_Artmatrixid, string? p_Massidvpk1, decimal p_Mengevpk1, decimal p_Menge, int p_Lagerbewsuche, string? p_Lagerbewid, string? p_Benid, string? p_Errorstring, string? p_Warningstring, int p_Commit)
    {
        // Same capture pattern as in Createbestbew1Async; each local is written by the matching
        // out argument before the await.
        OracleParameter r_Lagerbewid = null;
        OracleParameter r_Errorstring = null;
        OracleParameter r_Warningstring = null;

        // Calls the same procedure name as Createbestbew1Async but also passes p_Massidvpk1,
        // placed between p_Artmatrixid and p_Mengevpk1. p_Firmaid and p_Commit are not nullable
        // here.
        await this.PackageCall("Createbestbew", context)
           .AddReturnParam(OracleDbType.Varchar2, out r_Lagerbewid)
           .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
           .AddInParam("p_Bestid", OracleDbType.Varchar2, p_Bestid)
           .AddInParam("p_Artid", OracleDbType.Varchar2, p_Artid)
           .AddInParam("p_Artmatrixid", OracleDbType.Varchar2, p_Artmatrixid)
           .AddInParam("p_Massidvpk1", OracleDbType.Varchar2, p_Massidvpk1)
           .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
           .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
           .AddInParam("p_Lagerbewsuche", OracleDbType.Number, p_Lagerbewsuche)
           .AddInParam("p_Lagerbewid", OracleDbType.Varchar2, p_Lagerbewid)
           .AddInParam("p_Benid", OracleDbType.Varchar2, p_Benid)
           .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out r_Errorstring)
           .AddInOutParam("p_Warningstring", OracleDbType.NVarchar2, p_Warningstring, out r_Warningstring)
           .AddInParam("p_Commit", OracleDbType.Number, p_Commit)

           .ExecuteAsync();

        // Same slot order as Createbestbew1Async: return value, then error, then warning. Only the
        // tuple element names differ.
        return (
            r_Lagerbewid.AsNullableString(),
            r_Errorstring.AsNullableString(),
            r_Warningstring.AsNullableString()
        );
    }

    /// <returns>String p_Frankaturid();String p_Liefid();String p_Liefrechntraegerid();String p_Lzusadrid();String p_Kunid();String p_Kunrechntraegerid();String p_Kzusadrid();String p_Depotid();String p_Gegendepotid();String p_Errorstring();String p_Warningstring()</returns>
    public async Task<(string strbesid, string p_Liefid, string p_Liefrechntraegerid, string p_Lzusadrid, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring)> CreatebestellungAsync(DbContext context, string? p_Firmaid, string? p_Bestregid, string? p_Liefid, string? p_Liefrechntraegerid, string? p_Lzusadrid, string? p_Kunid, string? p_Kunrechntraegerid, string? p_Kzusadrid, string? p_Ektransportid, DateTime p_Dokdatum, string? p_Bestlfsnrkunde, string? p_Depotid, string? p_Gegendepotid, string? p_Benid, string? p_Errorstring, string? p_Warningstring)
    {
        // There are eleven outputs: the return value plus ten in/out parameters. They are declared
        // up front so the out arguments in the chain can assign them.
        OracleParameter r_Frankaturid = null;
        OracleParameter r_Liefid = null;
        OracleParameter r_Liefrechntraegerid = null;
        OracleParameter r_Lzusadrid = null;
        OracleParameter r_Kunid = null;
        OracleParameter r_Kunrechntraegerid = null;
        OracleParameter r_Kzusadrid = null;
        OracleParameter r_Depotid = null;
        OracleParameter r_Gegendepotid = null;
        OracleParameter r_Errorstring = null;
        OracleParameter r_Warningstring = null;

        // The party, address and depot ids are in/out and declared with a size argument of 14. A
        // caller may pass known ids or null, and receives whatever the procedure leaves in each
        // one. The error and warning strings are NVarchar2 and are added without a size.
        await this.PackageCall("Createbestellung", context)
            .AddReturnParam(OracleDbType.Varchar2, out r_Frankaturid)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, p_Firmaid)
            .AddInParam("p_Bestregid", OracleDbType.Varchar2, p_Bestregid)
            .AddInOutParam("p_Liefid", OracleDbType.Varchar2, 14, p_Liefid, out r_Liefid)
            .AddInOutParam("p_Liefrechntraegerid", OracleDbType.Varchar2, 14, p_Liefrechntraegerid, out r_Liefrechntraegerid)
            .AddInOutParam("p_Lzusadrid", OracleDbType.Varchar2, 14, p_Lzusadrid, out r_Lzusadrid)
            .AddInOutParam("p_Kunid", OracleDbType.Varchar2, 14, p_Kunid, out r_Kunid)
            .AddInOutParam("p_Kunrechntraegerid", OracleDbType.Varchar2, 14, p_Kunrechntraegerid, out r_Kunrechntraegerid)
            .AddInOutParam("p_Kzusadrid", OracleDbType.Varchar2, 14, p_Kzusadrid, out r_Kzusadrid)
            .AddInParam("p_Ektransportid", OracleDbType.Varchar2, p_Ektransportid)
            .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
            .AddInParam("p_Bestlfsnrkunde", OracleDbType.Varchar2, p_Bestlfsnrkunde)
            .AddInOutParam("p_Depotid", OracleDbType.Varchar2, 14, p_Depotid, out r_Depotid)
            .AddInOutParam("p_Gegendepotid", OracleDbType.Varchar2, 14, p_Gegendepotid, out r_Gegendepotid)
            .AddInParam("p_Benid", OracleDbType.Varchar2, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.NVarchar2, p_Errorstring, out r_Errorstring)
            .AddInOutParam("p_Warningstring", OracleDbType.NVarchar2, p_Warningstring, out r_Warningstring)

            .ExecuteAsync();

        // The first element is the procedure's return value, described as p_Frankaturid, though
        // the tuple names it strbesid. The remaining ten follow the order of the in/out parameters
        // in the chain, for example p_Depotid comes eighth and p_Warningstring eleventh.
        return (
            r_Frankaturid.AsNullableString(),
            r_Liefid.AsNullableString(),
            r_Liefrechntraegerid.AsNullableString(),
            r_Lzusadrid.AsNullableString(),
            r_Kunid.AsNullableString(),
            r_Kunrechntraegerid.AsNullableString(),
            r_Kzusadrid.AsNullableString(),
            
                r_Depotid.AsNullableString(),
                r_Gegendepotid.AsNullableString(),
                r_Errorstring.AsNullableString(),
                r_Warningstring.AsNullableString()
            
        );
    }

    /// <summary>
    /// Only sends data: there is no return or out parameter, so the method completes with no
    /// result. Quantities arrive as double and prices as decimal, and all of them are passed as
    /// Number. Unlike the Createbestbew wrappers, it has no p_Commit argument.
    /// </summary>
    public async Task Update_RbestbewAsync(DbContext context, string p_Firmaid, string p_Rbestbewid, int p_Bestbewerledigt, double p_Bestbewmenge, double p_Bestbewmengegeliefert, double p_Bestbewmengeladeliste, decimal p_Bestbewgesamtpreishw, decimal p_Bestbewgesamtpreisow, int p_Typ)
    {
        // p_Firmaid and p_Rbestbewid are given size arguments of 3 and 14. The numeric
        // in-parameters are passed without one.
        await this.PackageCall("Update_Rbestbew", context)
            .AddInParam("p_Firmaid", OracleDbType.Varchar2, 3, p_Firmaid)
            .AddInParam("p_Rbestbewid", OracleDbType.Varchar2, 14, p_Rbestbewid)
            .AddInParam("p_Bestbewerledigt", OracleDbType.Number, p_Bestbewerledigt)
            .AddInParam("p_Bestbewmenge", OracleDbType.Number, p_Bestbewmenge)
            .AddInParam("p_Bestbewmengegeliefert", OracleDbType.Number, p_Bestbewmengegeliefert)
            .AddInParam("p_Bestbewmengeladeliste", OracleDbType.Number, p_Bestbewmengeladeliste)
            .AddInParam("p_Bestbewgesamtpreishw", OracleDbType.Number, p_Bestbewgesamtpreishw)
            .AddInParam("p_Bestbewgesamtpreisow", OracleDbType.Number, p_Bestbewgesamtpreisow)
            .AddInParam("p_Typ", OracleDbType.Number, p_Typ)

           .ExecuteAsync();

    }
}
