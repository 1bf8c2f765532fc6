/*
 * Calls stored functions of the Oracle database package PackLagerintern3 and hands their results
 * back as .NET values. Each public method starts a builder through PackageCall, which binds the
 * package name, the function name, the caller's DbContext and a user ID. It then registers the
 * return slot, the input parameters and any in-out parameters, and awaits ExecuteAsync. Afterwards
 * it reads the captured OracleParameter objects back as nullable strings or decimals. The instance
 * holds only the injected resolver, so each call depends entirely on the context passed in.
 */
using System;
using System.Threading.Tasks;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// The class keeps no per-call state. Every method takes the DbContext to run on, and nothing
    /// from one call is kept for the next.
    /// </summary>
    public class PackLagerintern3 : IPackLagerintern3
    {
        /// <summary>
        /// This is consulted on every package call rather than cached, so the user ID always comes
        /// from the context that the call runs on.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PackLagerintern3(ICurrentUserResolverService currentUserResolverService) => (_CurrentUserResolverService) = (currentUserResolverService);

        /// <summary>
        /// The package name is fixed, and only the function name varies between methods. The user
        /// ID is resolved from the same context the call will execute on, so a different context
        /// can yield a different user.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context) => new EfCoreOraclePackageCall("PackLagerintern3", name, context, _CurrentUserResolverService.GetUserID(context));

        /// <summary>
        /// Createlager1
        /// </summary>
        public async Task<(string P_Dokid, string? P_Errorstring)> Createlager1Async(
            DbContext context,
            string p_Firmaid,
            string p_Lagerschabid,
            DateTime p_Dokdatum,
            string p_Depotid,
            string p_Benid,
            string p_Errorstring,
            int? p_Commit)
        {
            // The null-forgiving initialisers only satisfy definite-assignment and nullable
            // analysis. The builder's out arguments assign both variables, and they are read only
            // after ExecuteAsync has completed.
            OracleParameter? __ReturnValue_Value = null!;
            OracleParameter? p_Errorstring_Value = null!;

            // This calls the same database function, "Createlager", as Createlager2Async; the only
            // difference is that p_Modus is not bound here. p_Errorstring is sent in-out: the
            // caller's value goes in, and whatever the function leaves in it becomes the second
            // tuple element. A null p_Commit is passed through as a null input.
            await PackageCall("Createlager", context)
                .AddReturnParam(OracleDbType.VarChar, out __ReturnValue_Value)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
                .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
                .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
                .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar2, p_Errorstring, out p_Errorstring_Value)
                .AddInParam("p_Commit", OracleDbType.Decimal, p_Commit)
                .ExecuteAsync();

            // The null-forgiving operator does no runtime check. If the function returns NULL, the
            // caller receives null in P_Dokid despite the non-nullable tuple type.
            return (__ReturnValue_Value.AsNullableString()!, p_Errorstring_Value.AsNullableString());
        }

        /// <summary>
        /// Createlager2
        /// </summary>
        public async Task<(string P_Dokid, decimal? P_Retstatus, string? P_Errorstring)> Createlager2Async(
            DbContext context,
            string p_Firmaid,
            string p_Lagerschabid,
            DateTime p_Dokdatum,
            string p_Depotid,
            string p_Benid,
            decimal p_Modus,
            string p_Errorstring,
            int? p_Commit)
        {
            OracleParameter? __ReturnValue_Value = null!;
            // Unlike the other scalar inputs, p_Modus is bound in-out. The value the function
            // leaves in it after the call is what the method returns as P_Retstatus.
            OracleParameter? p_Modus_Value = null!;
            OracleParameter? p_Errorstring_Value = null!;

            // The parameter list matches Createlager1Async except for p_Modus, inserted before
            // p_Errorstring. So the parameters bound here, not the function name, are what
            // separate the two methods.
            await PackageCall("Createlager", context)
                .AddReturnParam(OracleDbType.VarChar, out __ReturnValue_Value)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Lagerschabid", OracleDbType.VarChar, p_Lagerschabid)
                .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
                .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
                .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
                .AddInOutParam("p_Modus", OracleDbType.Decimal, p_Modus, out p_Modus_Value)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar2, p_Errorstring, out p_Errorstring_Value)
                .AddInParam("p_Commit", OracleDbType.Decimal, p_Commit)
                .ExecuteAsync();

            // The tuple order is return value, then the modified p_Modus, then the error text.
            // AsNullableDecimal lets P_Retstatus be null when the function leaves p_Modus unset.
            return (__ReturnValue_Value.AsNullableString()!, p_Modus_Value.AsNullableDecimal(), p_Errorstring_Value.AsNullableString());
        }

        /// <summary>
        /// Createlagerbew
        /// </summary>
        public async Task<string> CreatelagerbewAsync(
            DbContext context,
            string p_Firmaid,
            string p_Lagerid,
            string p_Artid,
            string p_Artmatrixid,
            string p_Snid,
            string p_Massid,
            decimal p_Menge,
            string p_Depotid,
            string p_Gegendepotid,
            string p_Stplid,
            string p_Gegenstplid,
            int? p_Commit)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // There are no in-out parameters here, so any failure reporting must come from the
            // returned string or from an exception raised by ExecuteAsync.
            await PackageCall("Createlagerbew", context)
                .AddReturnParam(OracleDbType.VarChar, out __ReturnValue_Value)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Lagerid", OracleDbType.VarChar, p_Lagerid)
                .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
                .AddInParam("p_Artmatrixid", OracleDbType.VarChar, p_Artmatrixid)
                .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
                .AddInParam("p_Massid", OracleDbType.VarChar, p_Massid)
                .AddInParam("p_Menge", OracleDbType.Double, p_Menge)
                .AddInParam("p_Depotid", OracleDbType.VarChar, p_Depotid)
                .AddInParam("p_Gegendepotid", OracleDbType.VarChar, p_Gegendepotid)
                .AddInParam("p_Stplid", OracleDbType.VarChar, p_Stplid)
                .AddInParam("p_Gegenstplid", OracleDbType.VarChar, p_Gegenstplid)
                .AddInParam("p_Commit", OracleDbType.Decimal, p_Commit)
                .ExecuteAsync();

            // Only the function's return value is handed back. The null-forgiving operator again
            // performs no check, so NULL from the database arrives as null.
            return __ReturnValue_Value.AsNullableString()!;
        }

        /// <summary>
        /// Createsnbew4vklfsbew
        /// </summary>
        public async Task<string> Createsnbew4vklfsbewAsync(
            DbContext context,
            string p_Firmaid,
            string p_Vklfsbewid,
            string p_Snid,
            int? p_Commit)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // This is the smallest write call in the class: company, movement ID and serial ID go
            // in, and the function's string result comes back. As elsewhere, the optional commit
            // flag is bound as a nullable Decimal.
            await PackageCall("Createsnbew4vklfsbew", context)
                .AddReturnParam(OracleDbType.VarChar, out __ReturnValue_Value)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Vklfsbewid", OracleDbType.VarChar, p_Vklfsbewid)
                .AddInParam("p_Snid", OracleDbType.VarChar, p_Snid)
                .AddInParam("p_Commit", OracleDbType.Decimal, p_Commit)
                .ExecuteAsync();

            return __ReturnValue_Value.AsNullableString()!;
        }

        /// <summary>
        /// Getanfangsbestanddepotfilter
        /// </summary>
        public async Task<decimal?> GetanfangsbestanddepotfilterAsync(
            DbContext context,
            string p_Lagerschabid,
            string p_Depotid,
            string p_Gegendepotid,
            string p_Depotidfilter,
            string p_Stellplatz,
            string p_Gegenstellplatz,
            string p_Stellplatzfilter,
            string p_Stplid,
            string p_Gegenstplid,
            string p_Stplidfilter)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // All string inputs here are bound as VarChar2, where the Create methods use VarChar.
            // No company ID is passed. Each plain value has a matching filter argument alongside
            // it, and the function itself decides how each pair is combined.
            await PackageCall("Getanfangsbestanddepotfilter", context)
                .AddReturnParam(OracleDbType.Decimal, out __ReturnValue_Value)
                .AddInParam("p_Lagerschabid", OracleDbType.VarChar2, p_Lagerschabid)
                .AddInParam("p_Depotid", OracleDbType.VarChar2, p_Depotid)
                .AddInParam("p_Gegendepotid", OracleDbType.VarChar2, p_Gegendepotid)
                .AddInParam("p_Depotidfilter", OracleDbType.VarChar2, p_Depotidfilter)
                .AddInParam("p_Stellplatz", OracleDbType.VarChar2, p_Stellplatz)
                .AddInParam("p_Gegenstellplatz", OracleDbType.VarChar2, p_Gegenstellplatz)
                .AddInParam("p_Stellplatzfilter", OracleDbType.VarChar2, p_Stellplatzfilter)
                .AddInParam("p_Stplid", OracleDbType.VarChar2, p_Stplid)
                .AddInParam("p_Gegenstplid", OracleDbType.VarChar2, p_Gegenstplid)
                .AddInParam("p_Stplidfilter", OracleDbType.VarChar2, p_Stplidfilter)
                .ExecuteAsync();

            // The method returns null when the function returns NULL, so callers must handle a
            // missing balance separately from zero.
            return __ReturnValue_Value.AsNullableDecimal();
        }

        /// <summary>
        /// Getartikelbestandnegativfilter
        /// </summary>
        public async Task<decimal?> GetartikelbestandnegativfilterAsync(
            DbContext context,
            string p_Firmaid,
            string p_Artid,
            string p_Depotid,
            DateTime p_Datumfrom,
            DateTime p_Datumto)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // Both range bounds are bound as Oracle Date. Date stores to whole seconds, so
            // fractional seconds in the DateTime values do not reach the function.
            await PackageCall("Getartikelbestandnegativfilter", context)
                .AddReturnParam(OracleDbType.Decimal, out __ReturnValue_Value)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Artid", OracleDbType.VarChar2, p_Artid)
                .AddInParam("p_Depotid", OracleDbType.VarChar2, p_Depotid)
                .AddInParam("p_Datumfrom", OracleDbType.Date, p_Datumfrom)
                .AddInParam("p_Datumto", OracleDbType.Date, p_Datumto)
                .ExecuteAsync();

            return __ReturnValue_Value.AsNullableDecimal();
        }

        /// <summary>
        /// Getartresmenge
        /// </summary>
        public async Task<decimal?> GetartresmengeAsync(
            DbContext context,
            string p_Artid,
            string p_Artmatrixid,
            string p_Depotid,
            DateTime p_Datumbis,
            decimal p_Typ,
            decimal? p_Keineblockausgaenge)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // p_Typ is required, but p_Keineblockausgaenge is a nullable decimal. When it is null,
            // it is bound as a null input rather than omitted, so the function sees the parameter
            // with no value.
            await PackageCall("Getartresmenge", context)
                .AddReturnParam(OracleDbType.Decimal, out __ReturnValue_Value)
                .AddInParam("p_Artid", OracleDbType.VarChar2, p_Artid)
                .AddInParam("p_Artmatrixid", OracleDbType.VarChar2, p_Artmatrixid)
                .AddInParam("p_Depotid", OracleDbType.VarChar2, p_Depotid)
                .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
                .AddInParam("p_Typ", OracleDbType.Decimal, p_Typ)
                .AddInParam("p_Keineblockausgaenge", OracleDbType.Decimal, p_Keineblockausgaenge)
                .ExecuteAsync();

            return __ReturnValue_Value.AsNullableDecimal();
        }

        /// <summary>
        /// Getstuekkosten
        /// </summary>
        public async Task<decimal?> GetstuekkostenAsync(
            DbContext context,
            string p_Bewid,
            decimal p_Doktyp,
            decimal p_Bewertung,
            decimal p_Umrechnung,
            string p_Bezugsmassid,
            string p_Datumbis,
            string p_Tempkode,
            decimal p_Defaultekpreis,
            string p_Preisschlid)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // p_Datumbis is a string bound as VarChar2, not a Date as in the other methods. The
            // caller must therefore supply the date as text in a form the database function
            // accepts, since no conversion happens here.
            await PackageCall("Getstuekkosten", context)
                .AddReturnParam(OracleDbType.Decimal, out __ReturnValue_Value)
                .AddInParam("p_Bewid", OracleDbType.VarChar2, p_Bewid)
                .AddInParam("p_Doktyp", OracleDbType.Decimal, p_Doktyp)
                .AddInParam("p_Bewertung", OracleDbType.Decimal, p_Bewertung)
                .AddInParam("p_Umrechnung", OracleDbType.Decimal, p_Umrechnung)
                .AddInParam("p_Bezugsmassid", OracleDbType.VarChar, p_Bezugsmassid)
                .AddInParam("p_Datumbis", OracleDbType.VarChar2, p_Datumbis)
                .AddInParam("p_Tempkode", OracleDbType.VarChar, p_Tempkode)
                .AddInParam("p_Defaultekpreis", OracleDbType.Decimal, p_Defaultekpreis)
                .AddInParam("p_Preisschlid", OracleDbType.VarChar2, p_Preisschlid)
                .ExecuteAsync();

            // The result is passed through unchanged as a nullable decimal, with no rounding or
            // default applied on this side.
            return __ReturnValue_Value.AsNullableDecimal();
        }

        /// <summary>
        /// Wareneinsatz
        /// </summary>
        public async Task<decimal?> WareneinsatzAsync(
            DbContext context,
            string p_Firmaid,
            string p_Bewid,
            decimal p_Bewtyp,
            string p_Artid,
            DateTime p_Datumbis,
            string p_Tmpartlagerkode,
            decimal p_Typ,
            string p_Preisschlid,
            string p_Depotid)
        {
            OracleParameter? __ReturnValue_Value = null!;

            // p_Firmaid and p_Artid are bound with declared sizes of 3 and 14 characters. They are
            // the only parameters in this class given explicit sizes; every other input is bound
            // without one.
            await PackageCall("Wareneinsatz", context)
                .AddReturnParam(OracleDbType.Decimal, out __ReturnValue_Value)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, 3, p_Firmaid)
                .AddInParam("p_Bewid", OracleDbType.VarChar2, p_Bewid)
                .AddInParam("p_Bewtyp", OracleDbType.Decimal, p_Bewtyp)
                .AddInParam("p_Artid", OracleDbType.VarChar, 14, p_Artid)
                .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
                .AddInParam("p_Tmpartlagerkode", OracleDbType.VarChar2, p_Tmpartlagerkode)
                .AddInParam("p_Typ", OracleDbType.Decimal, p_Typ)
                .AddInParam("p_Preisschlid", OracleDbType.VarChar2, p_Preisschlid)
                .AddInParam("p_Depotid", OracleDbType.VarChar2, p_Depotid)
                .ExecuteAsync();

            // A NULL result from the function comes back as null. Zero and null therefore stay
            // distinct for the caller.
            return __ReturnValue_Value.AsNullableDecimal();
        }

    }
}
