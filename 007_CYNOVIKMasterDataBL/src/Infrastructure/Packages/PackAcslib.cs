/*
 * Exposes the routines of the Oracle package "PackAcslib" as async methods that run against
 * whatever DbContext the caller passes in. Every method follows the same path: PackageCall builds
 * a fresh EfCoreOraclePackageCall that carries the package name, the routine name, the context and
 * the current user's id. The method then registers any return, in and out parameters, awaits
 * ExecuteAsync, and converts the Oracle parameter values into nullable C# results. The only state
 * kept between calls is the injected user resolver, so calls on different contexts don't affect
 * each other.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// The primary constructor captures the resolver, and the field below keeps it for the lifetime
    /// of the instance.
    /// </summary>
    public class PackAcslib(ICurrentUserResolverService currentUserResolverService) : IPackAcslib
    {
        /// <summary>
        /// PackageCall reads this on every call to look up the user id for the context passed to
        /// that call.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // The user id is resolved from the given context on each call and never cached, so the
            // same instance can serve calls for different contexts.
            return new EfCoreOraclePackageCall("PackAcslib", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        /// <param name="p_Firmaid">CHAR(3)</param>
        /// <param name="p_Einstsection">CHAR(80)</param>
        /// <param name="p_Einstlabel">CHAR(30)</param>
        /// <param name="p_Searchinfirma000whennotfound">NUMBER</param>
        /// <param name="p_Uebertragin">NUMBER</param>
        /// <param name="p_Defaultwert">nvarchar2</param>
        public async Task<(int? Result, string? P_Einstwert)> EinstellungengetstringAsync(DbContext context, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, decimal p_Searchinfirma000whennotfound, int p_Uebertragin, string? p_Defaultwert)
        {
            // The two out parameters start as null and are bound by AddOutParam, but they only
            // carry database values once ExecuteAsync has completed.
            var cmd = PackageCall("Einstellungengetstring", context);
            OracleParameter? Uebertragout = null;
            OracleParameter? Wert = null;

            // The sizes 3, 80 and 30 match the CHAR widths in the doc comments above, and the same
            // three key parameters recur in the other settings methods below.
            cmd.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid);
            cmd.AddInParam("p_Einstsection", OracleDbType.Char, 80, p_Einstsection);
            cmd.AddInParam("p_Einstlabel", OracleDbType.Char, 30, p_Einstlabel);
            // This flag arrives as a decimal while p_Uebertragin arrives as an int, yet both are
            // sent with the Number type.
            cmd.AddInParam("p_Searchinfirma000whennotfound", OracleDbType.Number, p_Searchinfirma000whennotfound);
            cmd.AddInParam("p_Uebertragin", OracleDbType.Number, p_Uebertragin);
            cmd.AddInParam("p_Defaultwert", OracleDbType.NVarChar, p_Defaultwert);

            // The out parameters are registered after all six in parameters.
            cmd.AddOutParam("p_Uebertragout", OracleDbType.Number, out Uebertragout);
            cmd.AddOutParam("p_Wert", OracleDbType.NVarChar, out Wert);

            await cmd.ExecuteAsync();

            // The tuple's Result comes from the p_Uebertragout out parameter, not from a function
            // return value, and P_Einstwert comes from p_Wert; a database NULL in either becomes
            // null.
            return (Uebertragout.AsNullableInt(), Wert.AsNullableString());

        }

        /// <param name="p_Firmaid">CHAR(3)</param>
        /// <param name="p_Einstsection">CHAR(80)</param>
        /// <param name="p_Einstlabel">CHAR(30)</param>
        /// <param name="p_Uebertrag">NUMBER</param>
        /// <param name="p_Wert">nvarchar2</param>
        /// <param name="p_Einstdefiniert">NUMBER</param>
        public async Task EinstellungenwritestringAsync(DbContext context, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, int p_Uebertrag, string? p_Wert, bool? p_Einstdefiniert)
        {
            // This procedure has no outputs, so the task only signals that execution has finished.
            var cmd = PackageCall("Einstellungenwritestring", context);

            cmd.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid);
            cmd.AddInParam("p_Einstsection", OracleDbType.Char, 80, p_Einstsection);
            cmd.AddInParam("p_Einstlabel", OracleDbType.Char, 30, p_Einstlabel);
            cmd.AddInParam("p_Uebertrag", OracleDbType.Number, p_Uebertrag);
            cmd.AddInParam("p_Wert", OracleDbType.NVarChar, p_Wert);
            // A nullable bool is passed under the Number type here, and turning it into a database
            // value is left to AddInParam.
            cmd.AddInParam("p_Einstdefiniert", OracleDbType.Number, p_Einstdefiniert);

            await cmd.ExecuteAsync();


        }


        /// <summary>
        /// This method has no input parameters: it registers a CHAR return value, executes, and
        /// returns it as a nullable string. The same pattern repeats in GetbenidAsync,
        /// GetcompanyidAsync, GetioskundenkodeAsync, GetsequenceidAsync and GetspridAsync.
        /// </summary>
        public async Task<string?> GetbengrpidAsync(DbContext context)
        {
            var cmd = PackageCall("Getbengrpid", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Char, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();

        }


        public async Task<string?> GetbenidAsync(DbContext context)
        {
            var cmd = PackageCall("Getbenid", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Char, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();
        }


        public async Task<string?> GetcompanyidAsync(DbContext context)
        {
            var cmd = PackageCall("Getcompanyid", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Char, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();
        }


        /// <summary>
        /// Unlike the CHAR getters, this one reads its return value as NVarChar.
        /// </summary>
        public async Task<string?> GetcomputernameAsync(DbContext context)
        {
            var cmd = PackageCall("Getcomputername", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.NVarChar, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();
        }


        /// <param name="p_Firmaid">CHAR(3)</param>
        /// <param name="p_Einstsection">CHAR(80)</param>
        /// <param name="p_Einstlabel">CHAR(30)</param>
        public async Task<string?> GeteinstellungendataAsync(DbContext context, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, string? p_Default)
        {
            var cmd = PackageCall("Geteinstellungendata", context);
            OracleParameter? p = null;
            // The return parameter is registered before the in parameters, the same order used by
            // every function call in this class.
            cmd.AddReturnParam(OracleDbType.NVarChar, out p);

            cmd.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid);
            cmd.AddInParam("p_Einstsection", OracleDbType.Char, 80, p_Einstsection);
            cmd.AddInParam("p_Einstlabel", OracleDbType.Char, 30, p_Einstlabel);
            // Only this default gets an explicit size of 4000, while the NVarChar default in
            // GeteinstellungenstringAsync is sent without a size.
            cmd.AddInParam("p_Default", OracleDbType.NVarChar, 4000, p_Default);

            await cmd.ExecuteAsync();
            return p.AsNullableString();
        }


        /// <param name="p_Firmaid">char(3)</param>
        /// <param name="p_Einstsection">char(80)</param>
        /// <param name="p_Einstlabel">char(30)</param>
        /// <param name="p_Range">char(30)</param>
        /// <param name="p_Default">number</param>
        public async Task<decimal?> GeteinstellungennumberAsync(DbContext context, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, string? p_Range, decimal p_Default)
        {
            var cmd = PackageCall("Geteinstellungennumber", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Number, out p);

            cmd.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid);
            cmd.AddInParam("p_Einstsection", OracleDbType.Char, 80, p_Einstsection);
            cmd.AddInParam("p_Einstlabel", OracleDbType.Char, 30, p_Einstlabel);
            // p_Range is an extra CHAR(30) key that the simpler Geteinstellungendata call does not
            // take.
            cmd.AddInParam("p_Range", OracleDbType.Char, 30, p_Range);
            cmd.AddInParam("p_Default", OracleDbType.Number, p_Default);

            await cmd.ExecuteAsync();
            // A NULL return from the function becomes null rather than the p_Default value,
            // because no fallback is applied on this side.
            return p.AsNullableDecimal();
        }

        /// <param name="p_Firmaid">char(3)</param>
        /// <param name="p_Einstsection">char(80)</param>
        /// <param name="p_Einstlabel">char(30)</param>
        /// <param name="p_Range">char(30)</param>
        /// <param name="p_Default">nvarchar2</param>
        public async Task<string?> GeteinstellungenstringAsync(DbContext context, string? p_Firmaid, string? p_Einstsection, string? p_Einstlabel, string? p_Range, string? p_Default)
        {
            var cmd = PackageCall("Geteinstellungenstring", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.NVarChar, out p);

            cmd.AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid);
            cmd.AddInParam("p_Einstsection", OracleDbType.Char, 80, p_Einstsection);
            cmd.AddInParam("p_Einstlabel", OracleDbType.Char, 30, p_Einstlabel);
            cmd.AddInParam("p_Range", OracleDbType.Char, 30, p_Range);
            // This default is sent without a size, unlike the 4000 given in
            // GeteinstellungendataAsync.
            cmd.AddInParam("p_Default", OracleDbType.NVarChar, p_Default);

            await cmd.ExecuteAsync();
            return p.AsNullableString();
        }


        public async Task<string?> GetioskundenkodeAsync(DbContext context)
        {
            var cmd = PackageCall("Getioskundenkode", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Char, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();
        }


        /// <summary>
        /// The method returns both the function's return value and its p_Value out parameter, so
        /// the caller gets two numbers from a single call.
        /// </summary>
        public async Task<(decimal? Result, decimal? P_Number)> GetnextvalAsync(DbContext context, string? p_Sequence, decimal? p_Startwith)
        {
            var cmd = PackageCall("Getnextval", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Number, out p);
            OracleParameter? p_Value = null;

            cmd.AddInParam("p_Sequence", OracleDbType.NVarChar, p_Sequence);
            // The out parameter is registered between the two in parameters, matching the order
            // p_Sequence, p_Value, p_Startwith.
            cmd.AddOutParam("p_Value", OracleDbType.Number, out p_Value);
            cmd.AddInParam("p_Startwith", OracleDbType.Number, p_Startwith);

            await cmd.ExecuteAsync();
            // Result holds the function return and P_Number holds p_Value, and either can be null
            // on its own.
            return (p.AsNullableDecimal(), p_Value.AsNullableDecimal());
        }


        public async Task<string?> GetsequenceidAsync(DbContext context)
        {
            var cmd = PackageCall("Getsequenceid", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Char, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();

        }


        public async Task<string?> GetspridAsync(DbContext context)
        {
            var cmd = PackageCall("Getsprid", context);
            OracleParameter? p = null;
            cmd.AddReturnParam(OracleDbType.Char, out p);
            await cmd.ExecuteAsync();
            return p.AsNullableString();

        }


        /// <param name="Pcomputername">NVARCHAR2</param>
        /// <param name="Pbengrpid">CHAR</param>
        /// <param name="Pioskundenkode">CHAR</param>
        public async Task SetadditionaluserinfoAsync(DbContext context, string? Pcomputername, string? Pbengrpid, string? Pioskundenkode)
        {
            // This procedure takes three in parameters and returns nothing; the two CHAR
            // parameters here are sent without a size, unlike the sized CHAR keys elsewhere in the
            // class.
            var cmd = PackageCall("Setadditionaluserinfo", context);

            cmd.AddInParam("Pcomputername", OracleDbType.NVarChar, Pcomputername);
            cmd.AddInParam("Pbengrpid", OracleDbType.Char, Pbengrpid);
            cmd.AddInParam("Pioskundenkode", OracleDbType.Char, Pioskundenkode);

            await cmd.ExecuteAsync();
        }

    }
}
