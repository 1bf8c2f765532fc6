/*
 * Exposes functions of the Oracle package Pack1678 as async C# methods, each binding its arguments
 * to named Oracle parameters and running one package call on the caller's DbContext. Every method
 * builds its call through PackageCall, which also supplies the current user's ID, then adds the
 * return parameter before the in-parameters and awaits ExecuteAsync. Values are read from the
 * output parameters only after that await, because the parameter objects exist as soon as they are
 * bound but hold results only once the call has run. Apart from the injected resolver, no state is
 * kept between calls.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages


{
    public class Pack1678 : IPack1678
    {        
        /// <summary>
        /// Queried again on every package call, so the user ID always comes from the context passed
        /// to that call.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        public Pack1678(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Ties each call to the package name "Pack1678" and the function name given, so a misspelt
        /// name surfaces only when the database runs the call.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            return new EfCoreOraclePackageCall("Pack1678", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        /// <summary>
        /// The string passed as each parameter name must match the database function's parameter;
        /// p_Menge goes as Number and p_Commit as a nullable Integer, so null is bound as a
        /// database null.
        /// </summary>
        public async Task<string?> CreatelagerbewAsync(DbContext context,string p_Firmaid, string p_Lagerid, string p_Artid, string p_Artmatrixid, string p_Snid, string p_Massid, decimal p_Menge, string p_Depotid, string p_Gegendepotid, string p_Stplid, string p_Gegenstplid, int? p_Commit)
        {
            // Assigned through the out argument of AddReturnParam, not by this declaration.
            OracleParameter rv;
            await PackageCall("Createlagerbew", context)
            .AddReturnParam(OracleDbType.VarChar, out rv)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Lagerid", OracleDbType.VarChar, p_Lagerid)
            .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
            .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
            .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
            .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
            .AddInParam("p_Gegendepotid", OracleDbType.VarChar, p_Gegendepotid)
            .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
            .AddInParam("p_Gegenstplid", OracleDbType.VarChar, p_Gegenstplid)
            .AddInParam("p_Commit", OracleDbType.Integer, p_Commit)
            .ExecuteAsync();
            // A null database return becomes a null string rather than an exception.
            return rv.AsNullableString();
        }

        /// <summary>
        /// p_Dokdatum is bound as VarChar, so the caller supplies the date already formatted as
        /// text, unlike CreateseriennummerAsync, which binds a DateTime as Date.
        /// </summary>
        public async Task<string?> CreatelagerbuchungAsync(DbContext context,string p_Firmaid, string p_Lagerschabid, string p_Dokdatum, string p_Depotid, string p_Gegendepotid, string p_Doknummer, string p_Kunid, string p_Liefid, string p_Mitarbid, int? p_Commit)
        {
            OracleParameter rv;
            await PackageCall("Createlagerbuchung", context)
            .AddReturnParam(OracleDbType.VarChar, out rv)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
            .AddInParam("p_Dokdatum", OracleDbType.VarChar, p_Dokdatum)
            .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
            .AddInParam("p_Gegendepotid", OracleDbType.VarChar, p_Gegendepotid)
            .AddInParam("p_Doknummer", OracleDbType.VarChar, p_Doknummer)
            .AddInParam("p_Kunid", OracleDbType.VarChar, p_Kunid)
            .AddInParam("p_Liefid", OracleDbType.VarChar, p_Liefid)
            .AddInParam("p_Mitarbid", OracleDbType.VarChar, p_Mitarbid)
            .AddInParam("p_Commit", OracleDbType.Integer, p_Commit)
            .ExecuteAsync();
            return rv.AsNullableString();
        }

        /// <summary>
        /// Like the other create calls it has no p_Commit argument, so any commit depends on the
        /// database function or on the caller's transaction.
        /// </summary>
        public async Task<string?> CreatelagerinventarbewAsync(DbContext context,string p_Firmaid, string p_Lagerinvid, string p_Lagerinvbewdatum, string p_Artid, string p_Stplid, decimal p_Menge)
        {
            OracleParameter rv;
            await PackageCall("Createlagerinventarbew", context)
            .AddReturnParam(OracleDbType.VarChar, out rv)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Lagerinvid", OracleDbType.VarChar, p_Lagerinvid)
            .AddInParam("p_Lagerinvbewdatum", OracleDbType.VarChar, p_Lagerinvbewdatum)
            .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
            .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .ExecuteAsync();
            return rv.AsNullableString();
        }

        /// <summary>
        /// Same binding as CreatelagerinventarbewAsync with p_Snid added between p_Artid and
        /// p_Stplid.
        /// </summary>
        public async Task<string?> CreatelagerinventarbewsnAsync(DbContext context,string p_Firmaid, string p_Lagerinvid, string p_Lagerinvbewdatum, string p_Artid, string p_Snid, string p_Stplid, decimal p_Menge)
        {
            OracleParameter rv;
            await PackageCall("Createlagerinventarbewsn", context)
            .AddReturnParam(OracleDbType.VarChar, out rv)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Lagerinvid", OracleDbType.VarChar, p_Lagerinvid)
            .AddInParam("p_Lagerinvbewdatum", OracleDbType.VarChar, p_Lagerinvbewdatum)
            .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
            .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
            .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .ExecuteAsync();
            return rv.AsNullableString();
        }

        /// <summary>
        /// Only this method binds a date as OracleDbType.Date, passing the DateTime value itself.
        /// </summary>
        public async Task<string?> CreateseriennummerAsync(DbContext context,string p_Firmaid, string p_Snseriennummer, string p_Artid, DateTime p_Dokdatum)
        {
            OracleParameter rv;
            await PackageCall("Createseriennummer", context)
            .AddReturnParam(OracleDbType.VarChar, out rv)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3,p_Firmaid)
            .AddInParam("p_Snseriennummer", OracleDbType.VarChar, 30,p_Snseriennummer)
            .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
            .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
            .ExecuteAsync();
            return rv.AsNullableString();
        }

        /// <summary>
        /// Returns the numeric function result together with the error string the database leaves
        /// in its in/out parameter.
        /// </summary>
        public async Task<(decimal? Result, string P_Errorstring)> TransferladelisteAsync(DbContext context,string p_Firmaid, string p_Dokid, string p_Fakschabid, string p_Benid, string p_Errorstring)
        {
            // Initialised with default! only to satisfy nullable analysis; AddReturnParam and
            // AddInOutParam assign the real objects.
            OracleParameter rv = default!;
            OracleParameter p_Errorstring_0 = default!;
            await PackageCall("Transferladeliste", context)
            .AddReturnParam(OracleDbType.Integer, out rv)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
            .AddInParam("p_Dokid", OracleDbType.VarChar, p_Dokid)
            .AddInParam("p_Fakschabid", OracleDbType.VarChar, p_Fakschabid)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInOutParam("p_Errorstring", OracleDbType.NClob, p_Errorstring, out p_Errorstring_0)
            .ExecuteAsync();
            // The null-forgiving operator only silences the compiler; a null error string from the
            // database still reaches the caller as null.
            return (rv.AsNullableDecimal(), p_Errorstring_0.AsNullableString()!);
        }

    }
}
