/*
 * Exposes routines of one Oracle database package as async C# methods. Each public method gets a
 * call object from PackageCall, which carries the package name, the routine name, the caller's
 * DbContext and a user id from the injected resolver. The method then adds typed parameters in a
 * fixed order, awaits execution, and only after that reads the return and out parameters into
 * nullable C# values. The instance keeps no state beyond the resolver, and each method builds a
 * new call object, so calls do not depend on each other's order.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public class PackVerkauflfs2 : IPackVerkauflfs2
{
    /// <summary>
    /// Used only inside PackageCall, so the user id is looked up from the context on every routine
    /// call rather than once at construction.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackVerkauflfs2(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Every public method goes through here, so the package name passed to each call comes from
    /// this single literal; the name argument selects the routine.
    /// </summary>
    EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("PackVerkauflfs2", name, context, _CurrentUserResolverService.GetUserID(context));
    }

    /// <summary>
    /// Sends three inputs and reads nothing back: the two ids go as Char and the flag as Boolean,
    /// with no return or out parameter registered.
    /// </summary>
    public async Task AddprotokollnichtkommartikelAsync(DbContext context,
        string p_Vklfsbewid
        , string p_Vklfsstuid
        , bool p_Inklstueckliste
        )
    {
        await PackageCall("Addprotokollnichtkommartikel", context)
            .AddInParam("p_Vklfsbewid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsbewid)
            .AddInParam("p_Vklfsstuid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsstuid)
            .AddInParam("p_Inklstueckliste", Devart.Data.Oracle.OracleDbType.Boolean, p_Inklstueckliste)
            .ExecuteAsync();
    }

    /// <summary>
    /// The routine's return value comes back as the first tuple item, named p_Ladelisteid.
    /// p_Errorstring is in/out: the caller's value is sent and the value after the call becomes the
    /// second item.
    /// </summary>
    public async Task<(string? p_Ladelisteid, string? p_Errorstring)> CreateladelisteAsync(DbContext context,
        string p_Firmaid
        , string p_Vklfsid
        , string p_Dokzustandid
        , string p_Mitarbid
        , string p_Benid
        , string? p_Errorstring
        , decimal? p_Commit
        )
    {
        // These start as null and are assigned through the out arguments while the chain is built;
        // they hold results only after ExecuteAsync has completed.
        Devart.Data.Oracle.OracleParameter? p_return_p_Vklfsid = null;
        Devart.Data.Oracle.OracleParameter? p_return_p_Errorstring = null;

        // In each method that has a return value, the return parameter is registered before any
        // named parameter.
        await PackageCall("Createladeliste", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out p_return_p_Vklfsid)
            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Dokzustandid", Devart.Data.Oracle.OracleDbType.Char, p_Dokzustandid)
            .AddInParam("p_Mitarbid", Devart.Data.Oracle.OracleDbType.Char, p_Mitarbid)
            .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Char, p_Benid)
            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out p_return_p_Errorstring)
            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
            .ExecuteAsync();

        // Both results are converted only after the awaited execution, so the tuple reflects what
        // the routine wrote.
        var p_Vklfsid_return = p_return_p_Vklfsid.AsNullableString();
        var p_Errorstring_return = p_return_p_Errorstring.AsNullableString();

        return (p_Vklfsid_return, p_Errorstring_return);

    }

    /// <summary>
    /// Only the routine's return value comes back, typed VarChar and handed to the caller as the
    /// error string; the two decimal flags are non-nullable and sent as Number.
    /// </summary>
    public async Task<string?> Createlager4llAsync(DbContext context,
        string p_Vklfsid
        , decimal p_Usekollonummern
        , decimal p_Checkverfuegbarkeit
        )
    {
        Devart.Data.Oracle.OracleParameter? p_return_p_Errorstring = null;

        await PackageCall("Createlager4ll", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_return_p_Errorstring)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Usekollonummern", Devart.Data.Oracle.OracleDbType.Number, p_Usekollonummern)
            .AddInParam("p_Checkverfuegbarkeit", Devart.Data.Oracle.OracleDbType.Number, p_Checkverfuegbarkeit)
            .ExecuteAsync();

        var p_Errorstring = p_return_p_Errorstring.AsNullableString();

        return p_Errorstring;

    }

    /// <summary>
    /// Same call shape as Createlager4llAsync, with two extra Char ids appended last; both are
    /// nullable, so a caller may send null for either.
    /// </summary>
    public async Task<string?> Createlager4ll4defineddepotAsync(DbContext context,
        string p_Vklfsid
        , decimal p_Usekollonummern
        , decimal p_Checkverfuegbarkeit
        , string? p_Gegendepotid
        , string? p_Gegenstplid
        )
    {
        Devart.Data.Oracle.OracleParameter? p_return_p_Errorstring = null;

        await PackageCall("Createlager4ll4defineddepot", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_return_p_Errorstring)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Usekollonummern", Devart.Data.Oracle.OracleDbType.Number, p_Usekollonummern)
            .AddInParam("p_Checkverfuegbarkeit", Devart.Data.Oracle.OracleDbType.Number, p_Checkverfuegbarkeit)
            .AddInParam("p_Gegendepotid", Devart.Data.Oracle.OracleDbType.Char, p_Gegendepotid)
            .AddInParam("p_Gegenstplid", Devart.Data.Oracle.OracleDbType.Char, p_Gegenstplid)
            .ExecuteAsync();

        var p_Errorstring = p_return_p_Errorstring.AsNullableString();

        return p_Errorstring;

    }

    /// <summary>
    /// The first seven parameters match CreateladelisteAsync in name, type and order; p_Newvklfsid
    /// and p_Modus follow p_Commit, and the results are read the same way.
    /// </summary>
    public async Task<(string? p_Ladelisteid, string? p_Errorstring)> CreateupdateladelisteAsync(DbContext context,
        string p_Firmaid
        , string p_Vklfsid
        , string p_Dokzustandid
        , string p_Mitarbid
        , string p_Benid
        , string? p_Errorstring
        , decimal? p_Commit
        , string? p_Newvklfsid
        , decimal? p_Modus
        )
    {
        Devart.Data.Oracle.OracleParameter? p_return_p_Vklfsid = null;
        Devart.Data.Oracle.OracleParameter? p_return_p_Errorstring = null;

        await PackageCall("Createupdateladeliste", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out p_return_p_Vklfsid)
            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Dokzustandid", Devart.Data.Oracle.OracleDbType.Char, p_Dokzustandid)
            .AddInParam("p_Mitarbid", Devart.Data.Oracle.OracleDbType.Char, p_Mitarbid)
            .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.Char, p_Benid)
            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out p_return_p_Errorstring)
            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
            .AddInParam("p_Newvklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Newvklfsid)
            .AddInParam("p_Modus", Devart.Data.Oracle.OracleDbType.Number, p_Modus)
            .ExecuteAsync();

        var p_Vklfsid_return = p_return_p_Vklfsid.AsNullableString();
        var p_Errorstring_return = p_return_p_Errorstring.AsNullableString();

        return (p_Vklfsid_return, p_Errorstring_return);

    }

    /// <summary>
    /// Returns four values: the routine's Number return value, then the after-call values of the
    /// three in/out parameters. For example, a caller passing p_Vklfsbewid as null receives
    /// whatever the routine left in that parameter as p_Newvklfsbewid. p_Menge is input only, while
    /// p_Aktmenge is sent in and read back out.
    /// </summary>
    public async Task<(decimal? p_Restmenge, string? p_Newvklfsbewid, string? p_Newvklfsstuid, decimal? p_Newaktmenge)> Existrestmenge4artikelAsync(DbContext context,
        string p_Firmaid
        , string p_Vklfsid
        , string p_Artid
        , decimal p_Menge
        , string p_Mitarbid
        , string? p_Vklfsbewid
        , string? p_Vklfsstuid
        , decimal p_Aktmenge
        )
    {
        // There is one holder for the return value and one for each in/out parameter; p_Menge
        // needs none because nothing is read back from it.
        Devart.Data.Oracle.OracleParameter? tmp_return_Restmenge = null;
        Devart.Data.Oracle.OracleParameter? tmp_p_Vklfsbewid = null;
        Devart.Data.Oracle.OracleParameter? tmp_p_Vklfsstuid = null;
        Devart.Data.Oracle.OracleParameter? tmp_p_Aktmenge = null;

        await PackageCall("Existrestmenge4artikel", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out tmp_return_Restmenge)
            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid)
            .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbid", Devart.Data.Oracle.OracleDbType.Char, p_Mitarbid)
            .AddInOutParam("p_Vklfsbewid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsbewid, out tmp_p_Vklfsbewid)
            .AddInOutParam("p_Vklfsstuid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsstuid, out tmp_p_Vklfsstuid)
            .AddInOutParam("p_Aktmenge", Devart.Data.Oracle.OracleDbType.Number, p_Aktmenge, out tmp_p_Aktmenge)
            .ExecuteAsync();

        // Tuple order follows the declared result names: return value, Vklfsbewid, Vklfsstuid,
        // then Aktmenge.
        return (
            tmp_return_Restmenge.AsNullableDecimal(),
            tmp_p_Vklfsbewid.AsNullableString(),
            tmp_p_Vklfsstuid.AsNullableString(),
            tmp_p_Aktmenge.AsNullableDecimal()
        );
    }

    /// <summary>
    /// The VarChar return value is exposed as p_Parentid. Unlike the in/out error string of the
    /// Createladeliste methods, p_Errorstring here is out-only, so the caller sends no initial
    /// value.
    /// </summary>
    public async Task<(string? p_Parentid, string? p_Errorstring)> SplitladelistebyartklaAsync(DbContext context,
        string p_Vklfsid
        , string p_Artkladefid
        )
    {
        Devart.Data.Oracle.OracleParameter? p_return_Error = null;
        Devart.Data.Oracle.OracleParameter? tmp_p_Errorstring = null;

        await PackageCall("Splitladelistebyartkla", context)
            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out p_return_Error)
            .AddInParam("p_Vklfsid", Devart.Data.Oracle.OracleDbType.Char, p_Vklfsid)
            .AddInParam("p_Artkladefid", Devart.Data.Oracle.OracleDbType.Char, p_Artkladefid)
            .AddOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, out tmp_p_Errorstring)
            .ExecuteAsync();

        // Both values are read after execution; the first item comes from the return parameter and
        // the second from the out parameter.
        return (
            p_return_Error.AsNullableString(),
            tmp_p_Errorstring.AsNullableString()
        );
    }
}
