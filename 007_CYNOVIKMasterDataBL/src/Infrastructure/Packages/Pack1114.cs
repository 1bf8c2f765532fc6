/*
 * Exposes the routines of the Oracle package "Pack1114" as async C# methods that run on the
 * caller's DbContext. Each method gets a new call object from the shared PackageCall helper. It
 * registers a return parameter when the routine yields a value, adds typed inputs in a fixed
 * order, awaits ExecuteAsync, and then converts the captured output holders. Every call carries
 * the user ID resolved from the same context. Routines with in/out string parameters return a
 * tuple that pairs the function result with the values written back.
 */
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public class Pack1114 : IPack1114
    {
        /// <summary>
        /// Injected once and shared by all methods; its only use here is to supply the user ID for
        /// each package call.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        public Pack1114(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// A new call object is built for every invocation and binds the package name, the routine
        /// name, the context and the user ID looked up from that context. Nothing is cached between
        /// calls, so each call uses whatever user the context resolves to at that moment.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context) => new("Pack1114", name, context, _CurrentUserResolverService.GetUserID(context));

        /// <summary>
        /// A null p_Commit is not defaulted here; it is forwarded as given to the Number parameter.
        /// The routine's result is read as VarChar.
        /// </summary>
        public async Task<string?> AutorueckmeldunterproduktionAsync(DbContext context, string p_Prodid, decimal p_Menge, string p_Benid, int? p_Commit)
        {
            // The out variable is captured while the call is being built, and it is converted only
            // after the awaited execution has finished.
            await PackageCall("Autorueckmeldunterproduktion", context)
                .AddReturnParam(OracleDbType.VarChar, out var returnParam)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit).ExecuteAsync();

            // Gives back the routine's VarChar result as a string that may be null.
            return returnParam.AsNullableString();
        }

        /// <summary>
        /// Calls a function with a numeric result. p_Bezugsdatum is nullable and goes through as an
        /// Oracle Date, unlike the non-nullable DateTime inputs of the booking methods.
        /// </summary>
        public async Task<decimal?> BriefkastenauswertungAsync(DbContext context, string p_Artid, string p_Depotid, DateTime? p_Bezugsdatum)
        {
            await PackageCall("Briefkastenauswertung", context)
                .AddReturnParam(OracleDbType.Number, out var returnParam)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Depotid", OracleDbType.Char, p_Depotid)
                .AddInParam("p_Bezugsdatum", OracleDbType.Date, p_Bezugsdatum).ExecuteAsync();

            return returnParam.AsNullableDecimal();
        }

        /// <summary>
        /// Takes the same three inputs as Checkprodstellplatzmenge_CAsync below, but calls the
        /// plain routine and reads a Number result as decimal?.
        /// </summary>
        public async Task<decimal?> CheckprodstellplatzmengeAsync(DbContext context, string p_Firmaid, string p_Arbschid, decimal p_Menge)
        {
            await PackageCall("Checkprodstellplatzmenge", context)
                .AddReturnParam(OracleDbType.Number, out var returnParam)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge).ExecuteAsync();

            return returnParam.AsNullableDecimal();
        }

        /// <summary>
        /// Calls the "_C" variant with the same three inputs in the same order, but registers a
        /// VarChar return, so the caller gets a string instead of a number.
        /// </summary>
        public async Task<string?> Checkprodstellplatzmenge_CAsync(DbContext context, string p_Firmaid, string p_Arbschid, decimal p_Menge)
        {
            await PackageCall("Checkprodstellplatzmenge_C", context)
                .AddReturnParam(OracleDbType.VarChar, out var returnParam)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge).ExecuteAsync();

            return returnParam.AsNullableString();
        }

        /// <summary>
        /// Takes three Char keys and returns the routine's numeric result as decimal?, which may be
        /// null.
        /// </summary>
        public async Task<decimal?> CheckstellplatzAsync(DbContext context, string p_Artid, string p_Snid, string p_Stplid)
        {
            await PackageCall("Checkstellplatz", context)
                .AddReturnParam(OracleDbType.Number, out var returnParam)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Stplid", OracleDbType.Char, p_Stplid).ExecuteAsync();

            return returnParam.AsNullableDecimal();
        }

        /// <summary>
        /// The result is registered as Char, while p_Errorstring is an in/out VarChar. The caller's
        /// p_Errorstring is sent in, and the second tuple item holds what the routine left in it.
        /// p_Commit is added last, after the in/out parameter.
        /// </summary>
        public async Task<(string? Result, string? P_Errorstring)> CreatelagerbuchungausgangAsync(DbContext context, string p_Firmaid, string p_Arbschid, DateTime p_Dokdatum, string p_Korrekturlagerschabid, decimal p_Menge, string p_Benid, string p_Errorstring, int? p_Commit)
        {
            await PackageCall("Createlagerbuchungausgang", context)
                .AddReturnParam(OracleDbType.Char, out var returnParam)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
                .AddInParam("p_Korrekturlagerschabid", OracleDbType.Char, p_Korrekturlagerschabid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out var returnParameter)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit).ExecuteAsync();

            // Tuple order matches the declared names: the function result first, then the value
            // written back to p_Errorstring.
            return new(returnParam.AsNullableString(), returnParameter.AsNullableString());
        }

        /// <summary>
        /// Follows the same pattern as CreatelagerbuchungausgangAsync, but sends p_Stplid and
        /// p_Snseriennummer in place of p_Korrekturlagerschabid and places p_Menge before them. The
        /// Char result and the in/out p_Errorstring are returned the same way.
        /// </summary>
        public async Task<(string? Result, string? P_Errorstring)> CreatelagerbuchungeingangAsync(DbContext context, string p_Firmaid, string p_Arbschid, DateTime p_Dokdatum, decimal p_Menge, string p_Stplid, string p_Snseriennummer, string p_Benid, string p_Errorstring, int? p_Commit)
        {
            await PackageCall("Createlagerbuchungeingang", context)
                .AddReturnParam(OracleDbType.Char, out var returnParam)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Stplid", OracleDbType.Char, p_Stplid)
                .AddInParam("p_Snseriennummer", OracleDbType.Char, p_Snseriennummer)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out var returnParameter)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit).ExecuteAsync();

            return new(returnParam.AsNullableString(), returnParameter.AsNullableString());
        }

        /// <summary>
        /// Sends fourteen inputs, including both p_Stplid and p_Gegenstplid. The in/out
        /// p_Errorstring and a trailing p_Commit follow them, so the parameter list must keep this
        /// sequence when a parameter is added or removed.
        /// </summary>
        public async Task<(string? Result, string? P_Errorstring)> CreateupdatelagerumbuchungAsync(DbContext context, string p_Firmaid, string p_Arbschid, string p_Prodstuid, string p_Lagerid, string p_Lagerschabid, DateTime p_Dokdatum, string p_Artid, string p_Snid, decimal p_Menge, string p_Massid, string p_Stplid, string p_Gegenstplid, string p_Benid, string p_Errorstring, int? p_Commit)
        {
            await PackageCall("Createupdatelagerumbuchung", context)
                .AddReturnParam(OracleDbType.Char, out var returnParam)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Prodstuid", OracleDbType.Char, p_Prodstuid)
                .AddInParam("p_Lagerid", OracleDbType.Char, p_Lagerid)
                .AddInParam("p_Lagerschabid", OracleDbType.Char, p_Lagerschabid)
                .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
                .AddInParam("p_Stplid", OracleDbType.Char, p_Stplid)
                .AddInParam("p_Gegenstplid", OracleDbType.Char, p_Gegenstplid)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out var returnParameter)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit).ExecuteAsync();

            // Returns the Char result together with the written-back error string.
            return new(returnParam.AsNullableString(), returnParameter.AsNullableString());
        }

        /// <summary>
        /// Wraps a procedure, so no return parameter is registered and the task completes without a
        /// value. Only the Char key p_Lagerid is sent.
        /// </summary>
        public async Task DeletelagerbuchungAsync(DbContext context, string p_Lagerid)
        {
            await PackageCall("Deletelagerbuchung", context)
                .AddInParam("p_Lagerid", OracleDbType.Char, p_Lagerid).ExecuteAsync();
        }

        /// <summary>
        /// Has the same shape as DeletelagerbuchungAsync but targets the
        /// "Deletelagerbuchungeingang" routine.
        /// </summary>
        public async Task DeletelagerbuchungeingangAsync(DbContext context, string p_Lagerid)
        {
            await PackageCall("Deletelagerbuchungeingang", context)
                .AddInParam("p_Lagerid", OracleDbType.Char, p_Lagerid).ExecuteAsync();
        }

        /// <summary>
        /// p_Firstklakode is bound as VarChar, while the other identifiers use Char. The numeric
        /// function result comes back as decimal?.
        /// </summary>
        public async Task<decimal?> ExistartklaAsync(DbContext context, string p_Artid, string p_Kladefid, string p_Firstklakode)
        {
            await PackageCall("Existartkla", context)
                .AddReturnParam(OracleDbType.Number, out var returnParam)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Kladefid", OracleDbType.Char, p_Kladefid)
                .AddInParam("p_Firstklakode", OracleDbType.VarChar, p_Firstklakode).ExecuteAsync();

            return returnParam.AsNullableDecimal();
        }

        /// <summary>
        /// Wraps a procedure with no result. p_Prodnummer and p_Prodmenge are passed as Oracle
        /// Number values from non-nullable decimals.
        /// </summary>
        public async Task ExportprosesabschlusslagerAsync(DbContext context, string p_Prodid, string p_Stuid, string p_Firmaid, decimal p_Prodnummer, decimal p_Prodmenge)
        {
            await PackageCall("Exportprosesabschlusslager", context)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .AddInParam("p_Stuid", OracleDbType.Char, p_Stuid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Prodnummer", OracleDbType.Number, p_Prodnummer)
                .AddInParam("p_Prodmenge", OracleDbType.Number, p_Prodmenge).ExecuteAsync();
        }

        /// <summary>
        /// Registers three in/out VarChar parameters in addition to the VarChar result. The caller
        /// supplies starting values for p_Snids, p_Snnummern and p_Errorstring, and the routine's
        /// final values come back in the tuple.
        /// </summary>
        public async Task<(string? Result, string? P_Snids, string? P_Snnummern, string? P_Errorstring)> GetsnfromarbeitsscheinAsync(DbContext context, string p_Firmaid, string p_Arbschid, decimal p_Menge, string p_Benid, string p_Snids, string p_Snnummern, string p_Errorstring)
        {
            await PackageCall("Getsnfromarbeitsschein", context)
                .AddReturnParam(OracleDbType.VarChar, out var returnParam)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInOutParam("p_Snids", OracleDbType.VarChar, p_Snids, out var returnParameter)
                .AddInOutParam("p_Snnummern", OracleDbType.VarChar, p_Snnummern, out var returnParameter2)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out var returnParameter3).ExecuteAsync();

            // Holders map to tuple items in registration order: returnParameter goes to P_Snids,
            // returnParameter2 to P_Snnummern, and returnParameter3 to P_Errorstring.
            return new(returnParam.AsNullableString(), returnParameter.AsNullableString(), returnParameter2.AsNullableString(), returnParameter3.AsNullableString());
        }
    }
}
