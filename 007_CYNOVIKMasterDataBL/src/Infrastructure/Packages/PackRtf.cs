/*
 * Wraps the Oracle package PackRtf so async C# calls can run its functions and its procedure
 * through the caller's EF Core DbContext. Each public method builds a call through the PackageCall
 * helper, adds a return parameter where the database member yields a value, adds the input
 * arguments, awaits ExecuteAsync and then reads the return value as a nullable string. The only
 * shared state is the injected user resolver, which is consulted again on every call.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public class PackRtf : IPackRtf
    {
        /// <summary>
        /// Used only to look up the user ID that goes with each package call.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PackRtf(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        // Helper for PackageCall
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // The user ID is fetched from the given context on each call, not cached, so every
            // call carries the user ID current for that context.
            return new EfCoreOraclePackageCall("PackRtf", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        // 1. Convertrtf
        public async Task<string> ConvertrtfAsync(DbContext context, string p_Ctext, decimal? p_Nuseunicode, decimal? p_Nusedebug)
        {
            // Stays null until AddReturnParam assigns it through its out argument, which happens
            // before ExecuteAsync runs.
            var p_Return = default(OracleParameter);

            await PackageCall("Convertrtf", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Return)
                .AddInParam("p_Ctext", OracleDbType.VarChar, p_Ctext)
                .AddInParam("p_Nuseunicode", OracleDbType.Number, p_Nuseunicode)
                .AddInParam("p_Nusedebug", OracleDbType.Number, p_Nusedebug)
                .ExecuteAsync();

            // Read only after ExecuteAsync has been awaited, when the parameter can hold the
            // database result.
            return p_Return.AsNullableString();
        }

        // 2. Gettext_Nortf
        public async Task<string> Gettext_NortfAsync(DbContext context, string p_Text, decimal? p_Nzeilenumbruch, decimal? p_Nmaximallength, decimal? p_Debug)
        {
            var p_Return = default(OracleParameter);

            await PackageCall("Gettext_Nortf", context)
                .AddReturnParam(OracleDbType.NClob, out p_Return)
                .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
                .AddInParam("p_Nzeilenumbruch", OracleDbType.Number, p_Nzeilenumbruch)
                .AddInParam("p_Nmaximallength", OracleDbType.Number, p_Nmaximallength)
                .AddInParam("p_Debug", OracleDbType.Number, p_Debug)
                .ExecuteAsync();

            return p_Return.AsNullableString();
        }

        // 3. Gettext_Nortf_Part
        public async Task<string> Gettext_Nortf_PartAsync(DbContext context, string p_Text, decimal? p_Nzeilenumbruch, decimal? p_Nmaximallength, decimal? p_Debug, decimal? p_Part)
        {
            var p_Return = default(OracleParameter);

            // Same call as Gettext_Nortf with one more numeric argument, p_Part.
            await PackageCall("Gettext_Nortf_Part", context)
                .AddReturnParam(OracleDbType.NClob, out p_Return)
                .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
                .AddInParam("p_Nzeilenumbruch", OracleDbType.Number, p_Nzeilenumbruch)
                .AddInParam("p_Nmaximallength", OracleDbType.Number, p_Nmaximallength)
                .AddInParam("p_Debug", OracleDbType.Number, p_Debug)
                .AddInParam("p_Part", OracleDbType.Number, p_Part)
                .ExecuteAsync();

            return p_Return.AsNullableString();
        }

        // 4. Gettext_Nortf_Partial
        public async Task<string> Gettext_Nortf_PartialAsync(DbContext context, decimal? p_Nzeilenumbruch, decimal? p_Nmaximallength, decimal? p_Debug, decimal? p_Part)
        {
            var p_Return = default(OracleParameter);

            // No text argument is sent; only the four numeric settings are passed.
            await PackageCall("Gettext_Nortf_Partial", context)
                .AddReturnParam(OracleDbType.NClob, out p_Return)
                .AddInParam("p_Nzeilenumbruch", OracleDbType.Number, p_Nzeilenumbruch)
                .AddInParam("p_Nmaximallength", OracleDbType.Number, p_Nmaximallength)
                .AddInParam("p_Debug", OracleDbType.Number, p_Debug)
                .AddInParam("p_Part", OracleDbType.Number, p_Part)
                .ExecuteAsync();

            return p_Return.AsNullableString();
        }

        // 5. Setlob_Nortf_Partial
        public async Task Setlob_Nortf_PartialAsync(DbContext context, string Cpart, decimal Npart)
        {
            // This member has no return parameter, so nothing is read back and the task completes
            // once ExecuteAsync finishes. Npart is a non-nullable decimal, so a part number is
            // always sent.
            await PackageCall("Setlob_Nortf_Partial", context)
                .AddInParam("Cpart", OracleDbType.NClob, Cpart)
                .AddInParam("Npart", OracleDbType.Number, Npart)
                .ExecuteAsync();
        }

        // 6. Unicode
        public async Task<string> UnicodeAsync(DbContext context, decimal p_Ncode)
        {
            var p_Return = default(OracleParameter);

            await PackageCall("Unicode", context)
                .AddReturnParam(OracleDbType.NChar, out p_Return)
                .AddInParam("p_Ncode", OracleDbType.Number, p_Ncode)
                .ExecuteAsync();

            return p_Return.AsNullableString();
        }

    }
}
