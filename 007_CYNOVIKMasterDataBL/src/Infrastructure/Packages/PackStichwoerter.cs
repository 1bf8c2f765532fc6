/*
 * Exposes routines of the Oracle package "PackStichwoerter" as async C# methods that run on the
 * caller's Entity Framework DbContext. Every method builds its call through PackageCall, which
 * ties the routine name to that context and to the current user's id. Wrappers that return a value
 * register a Varchar2 return parameter, then add their input parameters, run ExecuteAsync, and
 * finally read the returned text with AsNullableString. CreatestichwoerterAsync and
 * UpdatestichwortanzahlAsync register no return parameter and only run the routine. The only state
 * the class keeps is the injected user resolver, so separate calls share nothing else.
 */
using Devart.Data.Oracle;

using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public class PackStichwoerter : IPackStichwoerter
    {
        /// <summary>
        /// Consulted on every call so that each package call carries the user id of the context it
        /// runs on, not a value captured at construction.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PackStichwoerter(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// The package name is fixed and only the routine name varies, so a wrapper for another
        /// routine of the same package needs just a new name here. The user id is looked up again
        /// for each call, through the context passed in.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            return new EfCoreOraclePackageCall("PackStichwoerter", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        public async Task<string?> ConvertstichwortAsync(DbContext context, string p_Wort)
        {
            // Starts out null and is assigned through the out argument of AddReturnParam. It holds
            // the routine's result only after ExecuteAsync has finished, which is why it is read
            // after the await.
            OracleParameter __Returns = null;

            // The return parameter is registered before the inputs, the same order every
            // value-returning wrapper in this class uses.
            await PackageCall("Convertstichwort", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .ExecuteAsync();

            // Converts the Varchar2 result to a .NET string that may be null.
            return __Returns.AsNullableString();
        }

        public async Task<string?> Convertstichwort_WsAsync(DbContext context, string p_Wort)
        {
            OracleParameter __Returns = null;

            await PackageCall("Convertstichwort_Ws", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        /// <summary>
        /// The ids arrive as strings but are bound as OracleDbType.Int32. p_Commit is a nullable
        /// decimal bound as Number and is passed to the routine unchanged.
        /// </summary>
        public async Task CreatestichwoerterAsync(DbContext context, string p_Firmaid, string p_Adrid, string p_Wort, decimal? p_Commit)
        {
            // The call registers no return parameter, so the task only tells the caller that the
            // routine has run.
            await PackageCall("Createstichwoerter", context)
                .AddInParam("p_Firmaid", OracleDbType.Int32, p_Firmaid)
                .AddInParam("p_Adrid", OracleDbType.Int32, p_Adrid)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
        public async Task<string?> EliminateemailsAsync(DbContext context, string p_String)
        {
            OracleParameter __Returns = null;

            await PackageCall("Eliminateemails", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_String", OracleDbType.Varchar2, p_String)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        public async Task<string?> EliminatetelefonAsync(DbContext context, string p_String)
        {
            OracleParameter __Returns = null;

            await PackageCall("Eliminatetelefon", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_String", OracleDbType.Varchar2, p_String)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        public async Task<string?> GetadrstichwortcompleteAsync(DbContext context, string p_Adrid, string p_Defaultadrstichwort)
        {
            OracleParameter __Returns = null;

            // Here p_Adrid is bound with an explicit size of 14, an argument the other Int32
            // bindings in this class don't pass. The same binding appears in
            // GetadrstichwortemailsAsync and GetadrstichworttelefonAsync.
            await PackageCall("Getadrstichwortcomplete", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Adrid", OracleDbType.Int32, 14, p_Adrid)
                .AddInParam("p_Defaultadrstichwort", OracleDbType.Varchar2, p_Defaultadrstichwort)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        public async Task<string?> GetadrstichwortemailsAsync(DbContext context, string p_Adrid, string p_Defaultadrstichwort)
        {
            OracleParameter __Returns = null;

            await PackageCall("Getadrstichwortemails", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Adrid", OracleDbType.Int32, 14, p_Adrid)
                .AddInParam("p_Defaultadrstichwort", OracleDbType.Varchar2, p_Defaultadrstichwort)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        public async Task<string?> GetadrstichworttelefonAsync(DbContext context, string p_Adrid, string p_Defaultadrstichwort)
        {
            OracleParameter __Returns = null;

            await PackageCall("Getadrstichworttelefon", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Adrid", OracleDbType.Int32, 14, p_Adrid)
                .AddInParam("p_Defaultadrstichwort", OracleDbType.Varchar2, p_Defaultadrstichwort)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        public async Task<string?> GetemailsfromstringAsync(DbContext context, string p_String)
        {
            OracleParameter __Returns = null;

            await PackageCall("Getemailsfromstring", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_String", OracleDbType.Varchar2, p_String)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        /// <summary>
        /// The three inputs are bound in this order: company id as Int32, then the word and the
        /// hints as Varchar2. The routine's text result is returned as is.
        /// </summary>
        public async Task<string?> GetstichwortwherestringAsync(DbContext context, string p_Firmaid, string p_Wort, string p_Hints)
        {
            OracleParameter __Returns = null;

            await PackageCall("Getstichwortwherestring", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Firmaid", OracleDbType.Int32, p_Firmaid)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .AddInParam("p_Hints", OracleDbType.Varchar2, p_Hints)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        /// <summary>
        /// Works like GetstichwortwherestringAsync but has no hints parameter and calls a separate
        /// routine.
        /// </summary>
        public async Task<string?> GetstichwortwherestringartikelAsync(DbContext context, string p_Firmaid, string p_Wort)
        {
            OracleParameter __Returns = null;

            await PackageCall("Getstichwortwherestringartikel", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Firmaid", OracleDbType.Int32, p_Firmaid)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        public async Task<string?> GettelefonfromstringAsync(DbContext context, string p_String)
        {
            OracleParameter __Returns = null;

            await PackageCall("Gettelefonfromstring", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_String", OracleDbType.Varchar2, p_String)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        /// <summary>
        /// The table alias is sent as plain Varchar2 text alongside the company id and the word,
        /// and the routine's Varchar2 result is returned.
        /// </summary>
        public async Task<string?> SearchstichwortadridsAsync(DbContext context, string p_Firmaid, string p_Wort, string p_Table_Alias)
        {
            OracleParameter __Returns = null;

            await PackageCall("Searchstichwortadrids", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Firmaid", OracleDbType.Int32, p_Firmaid)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .AddInParam("p_Table_Alias", OracleDbType.Varchar2, p_Table_Alias)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        /// <summary>
        /// p_Wort, p_Mode and p_Skipsplit are all nullable and are forwarded as they are, with the
        /// two decimals bound as Number.
        /// </summary>
        public async Task<string> SplitclearstichwortAsync(DbContext context, string? p_Wort, decimal? p_Mode, decimal? p_Skipsplit)
        {
            OracleParameter __Returns = null;

            await PackageCall("Splitclearstichwort", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .AddInParam("p_Mode", OracleDbType.Number, p_Mode)
                .AddInParam("p_Skipsplit", OracleDbType.Number, p_Skipsplit)
                .ExecuteAsync();

            // The value comes from AsNullableString, so it can be null even though the declared
            // return type is string.
            return __Returns.AsNullableString();
        }

        /// <summary>
        /// Takes only the word and returns the routine's text result, read the same way as in
        /// SplitclearstichwortAsync.
        /// </summary>
        public async Task<string> SplittextAsync(DbContext context, string? p_Wort)
        {
            OracleParameter __Returns = null;

            await PackageCall("Splittext", context)
                .AddReturnParam(OracleDbType.Varchar2, out __Returns)
                .AddInParam("p_Wort", OracleDbType.Varchar2, p_Wort)
                .ExecuteAsync();

            return __Returns.AsNullableString();
        }

        /// <summary>
        /// A procedure-style call like CreatestichwoerterAsync: one Int32 input and no result to
        /// read back.
        /// </summary>
        public async Task UpdatestichwortanzahlAsync(DbContext context, string p_Adrid)
        {
            await PackageCall("Updatestichwortanzahl", context)
                .AddInParam("p_Adrid", OracleDbType.Int32, p_Adrid)
                .ExecuteAsync();
        }
    }
}
