/*
 * Exposes three functions of the Oracle package "Pack1628" as async C# methods that run on a
 * caller-supplied DbContext. Each method starts a call through PackageCall, which tags it with the
 * current user's ID, and binds a VarChar return value, the input arguments, two NVarChar in/out
 * parameters and a commit flag. It then awaits execution and hands back the return value and two
 * output values as nullable strings. The injected user resolver is the only field, so no state is
 * kept from one call to the next.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Common;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public class Pack1628 : IPack1628
{
    #region Fields

    /// <summary>
    /// Read on every package call to get the user ID that goes with that call; it is set once in
    /// the constructor.
    /// </summary>
    protected readonly ICurrentUserResolverService _CurrentUserResolverService;

    #endregion Fields

    #region Constructors

    public Pack1628(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Builds a new call object for each invocation, so no bound parameters carry over between
    /// methods; the user ID is resolved against the same context the call will run on.
    /// </summary>
    private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
    {
        return new EfCoreOraclePackageCall("Pack1628", name, context, _CurrentUserResolverService.GetUserID(context));
    }

    /// <summary>
    /// The builder's out arguments fill the three OracleParameter locals while the call is being
    /// set up. Their values are read only after ExecuteAsync has completed, because output values
    /// exist only after the database call has run.
    /// </summary>
    public async Task<(string? Result, string? P_Artid, string? P_Warningstring)> CreateartAsync(DbContext context, string? p_Firmaid, string? p_Artkode, string? p_Artbarcode, string? p_Artsuchtext, string? p_Beschr_De, string? p_Beschr_It, string? p_Massid, string? p_Klaidpreisgruppe, string? p_Masterartid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
    {
        // These start as null so the compiler accepts them as definitely assigned; the builder
        // replaces them before they are read.
        OracleParameter? returnValueParam = null;
        OracleParameter? pOut = null;
        OracleParameter? pOut2 = null;

        await PackageCall("Createart", context)
               .AddReturnParam(OracleDbType.VarChar, out returnValueParam)
               .AddInParam(nameof(p_Firmaid), OracleDbType.VarChar, p_Firmaid)
               .AddInParam(nameof(p_Artkode), OracleDbType.VarChar, p_Artkode)
               .AddInParam(nameof(p_Artbarcode), OracleDbType.VarChar, p_Artbarcode)
               .AddInParam(nameof(p_Artsuchtext), OracleDbType.VarChar, p_Artsuchtext)
               .AddInParam(nameof(p_Beschr_De), OracleDbType.NVarChar, p_Beschr_De)
               .AddInParam(nameof(p_Beschr_It), OracleDbType.NVarChar, p_Beschr_It)
               .AddInParam(nameof(p_Massid), OracleDbType.VarChar, p_Massid)
               .AddInParam(nameof(p_Klaidpreisgruppe), OracleDbType.VarChar, p_Klaidpreisgruppe)
               .AddInParam(nameof(p_Masterartid), OracleDbType.VarChar, p_Masterartid)
               .AddInOutParam(nameof(p_Errorstring), OracleDbType.NVarChar, p_Errorstring, out pOut)
               .AddInOutParam(nameof(p_Warningstring), OracleDbType.NVarChar, p_Warningstring, out pOut2)
               .AddInParam(nameof(p_Commit), OracleDbType.Int32, p_Commit)
               .ExecuteAsync();

        // Each parameter is turned into a nullable string, so an output left empty by the package
        // comes back as a null tuple element rather than failing the call.
        return (returnValueParam.AsNullableString(), pOut.AsNullableString(), pOut2.AsNullableString());
    }

    /// <summary>
    /// Follows the same build, execute and read-back steps as CreateartAsync with a shorter
    /// argument list; the second tuple element again comes from the first in/out parameter.
    /// </summary>
    public async Task<(string? Result, string? P_Stuid, string? P_Warningstring)> CreatestuAsync(DbContext context, string? p_Firmaid, string? p_Artid, string? p_Massid, string? p_Beschr_De, string? p_Beschr_It, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
    {
        OracleParameter? returnValueParam = null;
        OracleParameter? pOut = null;
        OracleParameter? pOut2 = null;

        await PackageCall("Createstu", context)
               .AddReturnParam(OracleDbType.VarChar, out returnValueParam)
               .AddInParam(nameof(p_Firmaid), OracleDbType.VarChar, p_Firmaid)
               .AddInParam(nameof(p_Artid), OracleDbType.VarChar, p_Artid)
               .AddInParam(nameof(p_Massid), OracleDbType.VarChar, p_Massid)
               .AddInParam(nameof(p_Beschr_De), OracleDbType.NVarChar, p_Beschr_De)
               .AddInParam(nameof(p_Beschr_It), OracleDbType.NVarChar, p_Beschr_It)
               .AddInOutParam(nameof(p_Errorstring), OracleDbType.NVarChar, p_Errorstring, out pOut)
               .AddInOutParam(nameof(p_Warningstring), OracleDbType.NVarChar, p_Warningstring, out pOut2)
               .AddInParam(nameof(p_Commit), OracleDbType.Int32, p_Commit)
               .ExecuteAsync();
        
        return (returnValueParam.AsNullableString(), pOut.AsNullableString(), pOut2.AsNullableString());
    }

    /// <summary>
    /// Unlike the other two methods, p_Studetmenge, p_Studetmengeart and p_Studetreihenfolge are
    /// non-nullable, so a concrete value is always bound for them. The decimal quantity is bound
    /// with OracleDbType.Double.
    /// </summary>
    public async Task<(string? Result, string? P_Studetid, string? P_Warningstring)> CreatestudetAsync(DbContext context, string? p_Firmaid, string? p_Stuid, string? p_Artid, string? p_Massid, decimal p_Studetmenge, int p_Studetmengeart, int p_Studetreihenfolge, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
    {
        OracleParameter? returnValueParam = null;
        OracleParameter? pOut = null;
        OracleParameter? pOut2 = null;

        await PackageCall("Createstudet", context)
               .AddReturnParam(OracleDbType.VarChar, out returnValueParam)
               .AddInParam(nameof(p_Firmaid), OracleDbType.VarChar, p_Firmaid)
               .AddInParam(nameof(p_Stuid), OracleDbType.VarChar, p_Stuid)
               .AddInParam(nameof(p_Artid), OracleDbType.VarChar, p_Artid)
               .AddInParam(nameof(p_Massid), OracleDbType.VarChar, p_Massid)
               .AddInParam(nameof(p_Studetmenge), OracleDbType.Double, p_Studetmenge)
               .AddInParam(nameof(p_Studetmengeart), OracleDbType.Int32, p_Studetmengeart)
               .AddInParam(nameof(p_Studetreihenfolge), OracleDbType.Int32, p_Studetreihenfolge)
               .AddInOutParam(nameof(p_Errorstring), OracleDbType.NVarChar, p_Errorstring, out pOut)
               .AddInOutParam(nameof(p_Warningstring), OracleDbType.NVarChar, p_Warningstring, out pOut2)
               .AddInParam(nameof(p_Commit), OracleDbType.Int32, p_Commit)
               .ExecuteAsync();

        // Read back after the awaited call in the same order as the other methods: return value,
        // then the error in/out value, then the warning in/out value.
        return (returnValueParam.AsNullableString(), pOut.AsNullableString(), pOut2.AsNullableString());
    }

    #endregion Methods
}
