/*
 * Wraps routines of the Oracle package PackVerkauflfs as async C# methods that run through a
 * DbContext supplied by the caller. Every method gets its call object from the private PackageCall
 * helper, which tags it with the package name, the routine name and the current user id resolved
 * from that same context. Each method then registers a return parameter if the routine yields a
 * value, binds its arguments in a fixed order with explicit Oracle types, awaits ExecuteAsync, and
 * only then reads the return and in-out values. Numbered methods such as Addvklfsbewegung1 to 3 or
 * Createvklfs1 to 5 all name one routine and differ only in which parameters they bind.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;




namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Holds no per-call state: the resolver is the only field, and every method builds its own
    /// call object, so nothing carries over from one call to the next.
    /// </summary>
    public class PackVerkauflfs : IPackVerkauflfs
    {
        /// <summary>
        /// Read on every call, not once in the constructor, so the user id always comes from the
        /// context passed to that call.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// The resolver is stored as given; a null resolver is not checked here and would only fail
        /// later, inside PackageCall.
        /// </summary>
        public PackVerkauflfs(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Central factory used by every public method: the package name is fixed to
        /// "PackVerkauflfs", name selects the routine, and the user id is looked up from the same
        /// context that will run the call.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // GetUserID receives the context, so the user lookup can use the same connection the
            // package call will use.
            return new EfCoreOraclePackageCall("PackVerkauflfs", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        /// <summary>
        /// Binds four inputs to the function Abschlussladeliste and returns its VarChar result as a
        /// string, or null when the database yields no value.
        /// </summary>
        public async Task<string> AbschlussladelisteAsync(DbContext context, string p_Dokid, string p_Dokzustandid, decimal p_Nurlagergefuehrteartikel, decimal p_Kontrolleverfuegbarkeit)
        {
            // The routine name is spelled without the Async suffix and must match the database
            // name exactly, since it is passed as plain text.
            var packageCall = PackageCall(name: "Abschlussladeliste", context: context);
            // Filled in by AddReturnParam through its out argument; its Value is only meaningful
            // after ExecuteAsync has finished.
            OracleParameter __v_returnValue = null;
            // The two flags are bound as Oracle Number from C# decimals, so the routine receives
            // them as numbers and not as booleans.
            packageCall.AddReturnParam(OracleDbType.VarChar, out __v_returnValue)
                            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
                            .AddInParam("p_Dokzustandid", OracleDbType.Char, p_Dokzustandid)
                            .AddInParam("p_Nurlagergefuehrteartikel", OracleDbType.Number, p_Nurlagergefuehrteartikel)
                            .AddInParam("p_Kontrolleverfuegbarkeit", OracleDbType.Number, p_Kontrolleverfuegbarkeit);

            // Runs the routine; output values are copied back into the registered OracleParameter
            // objects only by this call, which is why the result is read after it.
            await packageCall.ExecuteAsync();

            // AsNullableString turns a database null in the return parameter into a C# null
            // instead of a string.
            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Variant of Addvklfsbewegung that also binds p_Commit; the return is declared as Char,
        /// not VarChar as in Abschlussladeliste.
        /// </summary>
        public async Task<string> Addvklfsbewegung1Async(DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, string p_Artmatrixid, decimal p_Menge, decimal p_Commit)
        {
            // All three Addvklfsbewegung methods use this same routine name; which signature the
            // database picks depends only on the parameters bound below.
            var packageCall = PackageCall(name: "Addvklfsbewegung", context: context);
            OracleParameter __v_returnValue = null;
            // The return parameter is registered before the inputs, the same as in every other
            // function call in this class.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                            .AddInParam("p_Artmatrixid", OracleDbType.Char, p_Artmatrixid)
                            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                            .AddInParam("p_Commit", OracleDbType.Number, p_Commit);

            // Any error raised by the routine surfaces from this await, and the return value is
            // then never read.
            await packageCall.ExecuteAsync();

            // With a Char return the value may come back padded to its declared length; it is
            // passed through without trimming.
            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Shortest Addvklfsbewegung variant: it omits p_Commit, so the routine falls back on
        /// whatever default it defines for the parameters left out.
        /// </summary>
        public async Task<string> Addvklfsbewegung2Async(DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, string p_Artmatrixid, decimal p_Menge)
        {
            // Same routine name as in Addvklfsbewegung1Async; this variant simply binds fewer
            // parameters.
            var packageCall = PackageCall(name: "Addvklfsbewegung", context: context);
            OracleParameter __v_returnValue = null;
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                            .AddInParam("p_Artmatrixid", OracleDbType.Char, p_Artmatrixid)
                            .AddInParam("p_Menge", OracleDbType.Number, p_Menge);

            // Awaited before the return value is read, for the same reason as in the other
            // variants.
            await packageCall.ExecuteAsync();

            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Widest Addvklfsbewegung variant: it adds a text plus an optional price and tax flag,
        /// both nullable decimals, so callers can leave them unset.
        /// </summary>
        public async Task<string> Addvklfsbewegung3Async(DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, string p_Artmatrixid, decimal p_Menge, decimal p_Commit, string p_Text, decimal? p_Preis, decimal? p_Inklmwst)
        {
            // The third call to the same routine, this time binding nine arguments.
            var packageCall = PackageCall(name: "Addvklfsbewegung", context: context);
            OracleParameter __v_returnValue = null;
            // p_Text is bound as VarChar, while the ids stay Char; p_Preis and p_Inklmwst are
            // passed through as nullable values.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                            .AddInParam("p_Artmatrixid", OracleDbType.Char, p_Artmatrixid)
                            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                            .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
                            .AddInParam("p_Preis", OracleDbType.Number, p_Preis)
                            .AddInParam("p_Inklmwst", OracleDbType.Number, p_Inklmwst);

            // The text, price and tax flag reach the routine only when this call runs.
            await packageCall.ExecuteAsync();

            // Returns the routine's Char result as a string, or null.
            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Binds p_Vklfsid with both flags to Createlager4ll and returns its VarChar result.
        /// </summary>
        public async Task<string> Createlager4ll1Async(DbContext context, string p_Vklfsid, decimal p_Usekollonummern, decimal p_Checkverfuegbarkeit)
        {
            // Shares its routine name with Createlager4ll2Async, which leaves out
            // p_Checkverfuegbarkeit.
            var packageCall = PackageCall(name: "Createlager4ll", context: context);
            OracleParameter __v_returnValue = null;
            // Both numeric flags are bound as Number from non-nullable decimals, so a value is
            // always sent.
            packageCall.AddReturnParam(OracleDbType.VarChar, out __v_returnValue)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Usekollonummern", OracleDbType.Number, p_Usekollonummern)
                            .AddInParam("p_Checkverfuegbarkeit", OracleDbType.Number, p_Checkverfuegbarkeit);

            // Runs Createlager4ll; the string result is only valid after this completes.
            await packageCall.ExecuteAsync();

            // Returns the VarChar result, or null if the routine returned none.
            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Two-argument form of Createlager4ll that binds no p_Checkverfuegbarkeit.
        /// </summary>
        public async Task<string> Createlager4ll2Async(DbContext context, string p_Vklfsid, decimal p_Usekollonummern)
        {
            var packageCall = PackageCall(name: "Createlager4ll", context: context);
            OracleParameter __v_returnValue = null;
            packageCall.AddReturnParam(OracleDbType.VarChar, out __v_returnValue)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Usekollonummern", OracleDbType.Number, p_Usekollonummern);

            await packageCall.ExecuteAsync();

            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Calls the separate routine Createlager4llint; unlike Createlager4ll2Async,
        /// p_Usekollonummern here is a nullable decimal, so the caller may pass no value.
        /// </summary>
        public async Task<string> Createlager4llintAsync(DbContext context, string p_Vklfsid, decimal? p_Usekollonummern)
        {
            // A different routine name from the Createlager4ll calls, even though the parameters
            // look the same.
            var packageCall = PackageCall(name: "Createlager4llint", context: context);
            OracleParameter __v_returnValue = null;
            packageCall.AddReturnParam(OracleDbType.VarChar, out __v_returnValue)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Usekollonummern", OracleDbType.Number, p_Usekollonummern);

            // Runs Createlager4llint before the result is read.
            await packageCall.ExecuteAsync();

            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Calls Createvklfs with a mix of plain inputs and in-out ids; the in-out values the
        /// routine writes back are collected into the returned tuple together with the function
        /// result.
        /// </summary>
        public async Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Vklfsid)> Createvklfs1Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit, decimal p_Vklfsnummer)
        {
            // All five Createvklfs methods use this routine name and differ in which parameters
            // they bind.
            var packageCall = PackageCall(name: "Createvklfs", context: context);
            // Receives the function's own Char result, which is separate from the in-out
            // parameters below.
            OracleParameter __v_returnValue = null;
            // Handles for the in-out parameters: each is set by AddInOutParam and read back after
            // execution, so the routine can change the ids it was given.
            OracleParameter __p_Kunid = null;
            OracleParameter __p_Kunrechntraegerid = null;
            OracleParameter __p_Kzusadrid = null;
            OracleParameter __p_Depotid = null;
            OracleParameter __p_Gegendepotid = null;
            OracleParameter __p_Errorstring = null;
            OracleParameter __p_Warningstring = null;
            // Parameter order here follows the routine's signature: the three fixed ids, the
            // customer ids as in-out, then transport, date, depots, messages, p_Commit and
            // p_Vklfsnummer.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                            .AddInParam("p_Vklfskjahr", OracleDbType.Char, p_Vklfskjahr)
                            .AddInOutParam("p_Kunid", OracleDbType.Char, p_Kunid, out __p_Kunid)
                            .AddInOutParam("p_Kunrechntraegerid", OracleDbType.Char, p_Kunrechntraegerid, out __p_Kunrechntraegerid)
                            .AddInOutParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid, out __p_Kzusadrid)
                            .AddInParam("p_Vktransportid", OracleDbType.Char, p_Vktransportid)
                            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                            .AddInOutParam("p_Depotid", OracleDbType.Char, p_Depotid, out __p_Depotid)
                            .AddInOutParam("p_Gegendepotid", OracleDbType.Char, p_Gegendepotid, out __p_Gegendepotid)
                            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out __p_Errorstring)
                            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out __p_Warningstring)
                            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                            .AddInParam("p_Vklfsnummer", OracleDbType.Number, p_Vklfsnummer);

            // Fills both the return parameter and every in-out parameter; reading them before this
            // would only give back the values sent in.
            await packageCall.ExecuteAsync();

			// Every element goes through AsNullableString, so any id or message the routine leaves
			// null comes back as a C# null.
			return (p_Vklfsid: __v_returnValue.AsNullableString(), p_Kunid: __p_Kunid.AsNullableString(), p_Kunrechntraegerid: __p_Kunrechntraegerid.AsNullableString(), p_Kzusadrid: __p_Kzusadrid.AsNullableString(), p_Depotid: __p_Depotid.AsNullableString(), p_Gegendepotid: __p_Gegendepotid.AsNullableString(), p_Errorstring: __p_Errorstring.AsNullableString(), p_Warningstring: __p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Createvklfs without p_Commit and p_Vklfsnummer; otherwise it binds the same parameters
        /// as Createvklfs1Async.
        /// </summary>
        public async Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Vklfsid)> Createvklfs2Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring)
        {
            // Same routine name as the other Createvklfs methods.
            var packageCall = PackageCall(name: "Createvklfs", context: context);
            OracleParameter __v_returnValue = null;
            OracleParameter __p_Kunid = null;
            OracleParameter __p_Kunrechntraegerid = null;
            OracleParameter __p_Kzusadrid = null;
            OracleParameter __p_Depotid = null;
            OracleParameter __p_Gegendepotid = null;
            OracleParameter __p_Errorstring = null;
            OracleParameter __p_Warningstring = null;
            // The error and warning strings are in-out, so the caller's starting values are sent
            // in and replaced by whatever the routine writes.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                            .AddInParam("p_Vklfskjahr", OracleDbType.Char, p_Vklfskjahr)
                            .AddInOutParam("p_Kunid", OracleDbType.Char, p_Kunid, out __p_Kunid)
                            .AddInOutParam("p_Kunrechntraegerid", OracleDbType.Char, p_Kunrechntraegerid, out __p_Kunrechntraegerid)
                            .AddInOutParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid, out __p_Kzusadrid)
                            .AddInParam("p_Vktransportid", OracleDbType.Char, p_Vktransportid)
                            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                            .AddInOutParam("p_Depotid", OracleDbType.Char, p_Depotid, out __p_Depotid)
                            .AddInOutParam("p_Gegendepotid", OracleDbType.Char, p_Gegendepotid, out __p_Gegendepotid)
                            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out __p_Errorstring)
                            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out __p_Warningstring);

            // Runs the routine and makes the in-out values available.
            await packageCall.ExecuteAsync();

			// Builds the result tuple the same way as in Createvklfs1Async.
			return (p_Vklfsid: __v_returnValue.AsNullableString(), p_Kunid: __p_Kunid.AsNullableString(), p_Kunrechntraegerid: __p_Kunrechntraegerid.AsNullableString(), p_Kzusadrid: __p_Kzusadrid.AsNullableString(), p_Depotid: __p_Depotid.AsNullableString(), p_Gegendepotid: __p_Gegendepotid.AsNullableString(), p_Errorstring: __p_Errorstring.AsNullableString(), p_Warningstring: __p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Createvklfs with p_Commit but no p_Vklfsnummer, sitting between the first two variants.
        /// </summary>
        public async Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Vklfsid)> Createvklfs3Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Vktransportid, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit)
        {
            // Same routine name, with thirteen bound parameters.
            var packageCall = PackageCall(name: "Createvklfs", context: context);
            OracleParameter __v_returnValue = null;
            OracleParameter __p_Kunid = null;
            OracleParameter __p_Kunrechntraegerid = null;
            OracleParameter __p_Kzusadrid = null;
            OracleParameter __p_Depotid = null;
            OracleParameter __p_Gegendepotid = null;
            OracleParameter __p_Errorstring = null;
            OracleParameter __p_Warningstring = null;
            // p_Datum is bound as Oracle Date, which holds date and time to whole seconds, so any
            // fractional seconds in the DateTime are not kept.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                            .AddInParam("p_Vklfskjahr", OracleDbType.Char, p_Vklfskjahr)
                            .AddInOutParam("p_Kunid", OracleDbType.Char, p_Kunid, out __p_Kunid)
                            .AddInOutParam("p_Kunrechntraegerid", OracleDbType.Char, p_Kunrechntraegerid, out __p_Kunrechntraegerid)
                            .AddInOutParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid, out __p_Kzusadrid)
                            .AddInParam("p_Vktransportid", OracleDbType.Char, p_Vktransportid)
                            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                            .AddInOutParam("p_Depotid", OracleDbType.Char, p_Depotid, out __p_Depotid)
                            .AddInOutParam("p_Gegendepotid", OracleDbType.Char, p_Gegendepotid, out __p_Gegendepotid)
                            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out __p_Errorstring)
                            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out __p_Warningstring)
                            .AddInParam("p_Commit", OracleDbType.Number, p_Commit);

            // Runs the routine; the in-out ids and messages change only from here on.
            await packageCall.ExecuteAsync();

			// Reads the results the same way as in the other Createvklfs methods.
			return (p_Vklfsid: __v_returnValue.AsNullableString(), p_Kunid: __p_Kunid.AsNullableString(), p_Kunrechntraegerid: __p_Kunrechntraegerid.AsNullableString(), p_Kzusadrid: __p_Kzusadrid.AsNullableString(), p_Depotid: __p_Depotid.AsNullableString(), p_Gegendepotid: __p_Gegendepotid.AsNullableString(), p_Errorstring: __p_Errorstring.AsNullableString(), p_Warningstring: __p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Extends Createvklfs1Async with an in-out p_Liefid and an input p_Doknummer, so it
        /// returns one value more.
        /// </summary>
        public async Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Przschltauschdepotid, string P_Przschltauschartid)> Createvklfs4Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Liefid, string p_Vktransportid, string p_Doknummer, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit, decimal p_Vklfsnummer)
        {
            // Same routine name again, now with sixteen parameters.
            var packageCall = PackageCall(name: "Createvklfs", context: context);
            OracleParameter __v_returnValue = null;
            OracleParameter __p_Kunid = null;
            OracleParameter __p_Kunrechntraegerid = null;
            OracleParameter __p_Kzusadrid = null;
            // Extra handle for the in-out p_Liefid, which the first three variants do not bind.
            OracleParameter __p_Liefid = null;
            OracleParameter __p_Depotid = null;
            OracleParameter __p_Gegendepotid = null;
            OracleParameter __p_Errorstring = null;
            OracleParameter __p_Warningstring = null;
            // p_Liefid sits between p_Kzusadrid and p_Vktransportid, and p_Doknummer between
            // p_Vktransportid and p_Datum, matching the order used in Createvklfs5Async.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                            .AddInParam("p_Vklfskjahr", OracleDbType.Char, p_Vklfskjahr)
                            .AddInOutParam("p_Kunid", OracleDbType.Char, p_Kunid, out __p_Kunid)
                            .AddInOutParam("p_Kunrechntraegerid", OracleDbType.Char, p_Kunrechntraegerid, out __p_Kunrechntraegerid)
                            .AddInOutParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid, out __p_Kzusadrid)
                            .AddInOutParam("p_Liefid", OracleDbType.Char, p_Liefid, out __p_Liefid)
                            .AddInParam("p_Vktransportid", OracleDbType.Char, p_Vktransportid)
                            .AddInParam("p_Doknummer", OracleDbType.VarChar, p_Doknummer)
                            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                            .AddInOutParam("p_Depotid", OracleDbType.Char, p_Depotid, out __p_Depotid)
                            .AddInOutParam("p_Gegendepotid", OracleDbType.Char, p_Gegendepotid, out __p_Gegendepotid)
                            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out __p_Errorstring)
                            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out __p_Warningstring)
                            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                            .AddInParam("p_Vklfsnummer", OracleDbType.Number, p_Vklfsnummer);

            // Runs the routine; the p_Liefid value it writes back is read afterwards.
            await packageCall.ExecuteAsync();

			// The tuple literal includes the in-out p_Liefid alongside the ids and messages that
			// the earlier variants also return.
			return (p_Vklfsid: __v_returnValue.AsNullableString(), p_Kunid: __p_Kunid.AsNullableString(), p_Kunrechntraegerid: __p_Kunrechntraegerid.AsNullableString(), p_Kzusadrid: __p_Kzusadrid.AsNullableString(), p_Liefid: __p_Liefid.AsNullableString(), p_Depotid: __p_Depotid.AsNullableString(), p_Gegendepotid: __p_Gegendepotid.AsNullableString(), p_Errorstring: __p_Errorstring.AsNullableString(), p_Warningstring: __p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Same parameters as Createvklfs4Async, plus the trailing flag p_Defaultkzusadrempty and
        /// an extra argument of 14 on each Char in-out id.
        /// </summary>
        public async Task<(string P_Errorstring, string P_Createlager, string P_Updatekollonummern, string P_Schabid, string P_Schablleingabe, string P_Sernrneu, string P_Warningstring, string P_Przschltauschdepotid, string P_Przschltauschartid)> Createvklfs5Async(DbContext context, string p_Firmaid, string p_Fakschabid, string p_Vklfskjahr, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Liefid, string p_Vktransportid, string p_Doknummer, DateTime p_Datum, string p_Depotid, string p_Gegendepotid, string p_Errorstring, string p_Warningstring, decimal p_Commit, decimal p_Vklfsnummer, decimal p_Defaultkzusadrempty)
        {
            // Same routine name, with seventeen parameters, the most of any call here.
            var packageCall = PackageCall(name: "Createvklfs", context: context);
            OracleParameter __v_returnValue = null;
            OracleParameter __p_Kunid = null;
            OracleParameter __p_Kunrechntraegerid = null;
            OracleParameter __p_Kzusadrid = null;
            OracleParameter __p_Liefid = null;
            OracleParameter __p_Depotid = null;
            OracleParameter __p_Gegendepotid = null;
            OracleParameter __p_Errorstring = null;
            OracleParameter __p_Warningstring = null;
            // Only the Char in-out ids get the extra 14; the VarChar error and warning strings are
            // bound without it.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                            .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                            .AddInParam("p_Vklfskjahr", OracleDbType.Char, p_Vklfskjahr)
                            .AddInOutParam("p_Kunid", OracleDbType.Char, 14, p_Kunid, out __p_Kunid)
                            .AddInOutParam("p_Kunrechntraegerid", OracleDbType.Char, 14, p_Kunrechntraegerid, out __p_Kunrechntraegerid)
                            .AddInOutParam("p_Kzusadrid", OracleDbType.Char, 14, p_Kzusadrid, out __p_Kzusadrid)
                            .AddInOutParam("p_Liefid", OracleDbType.Char, 14, p_Liefid, out __p_Liefid)
                            .AddInParam("p_Vktransportid", OracleDbType.Char, p_Vktransportid)
                            .AddInParam("p_Doknummer", OracleDbType.VarChar, p_Doknummer)
                            .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                            .AddInOutParam("p_Depotid", OracleDbType.Char, 14, p_Depotid, out __p_Depotid)
                            .AddInOutParam("p_Gegendepotid", OracleDbType.Char, 14, p_Gegendepotid, out __p_Gegendepotid)
                            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out __p_Errorstring)
                            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out __p_Warningstring)
                            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                            .AddInParam("p_Vklfsnummer", OracleDbType.Number, p_Vklfsnummer)
                            .AddInParam("p_Defaultkzusadrempty", OracleDbType.Number, p_Defaultkzusadrempty);

            // Runs the routine and fills all in-out parameters.
            await packageCall.ExecuteAsync();

			// Returns the same values, in the same order, as Createvklfs4Async.
			return (p_Vklfsid: __v_returnValue.AsNullableString(), p_Kunid: __p_Kunid.AsNullableString(), p_Kunrechntraegerid: __p_Kunrechntraegerid.AsNullableString(), p_Kzusadrid: __p_Kzusadrid.AsNullableString(), p_Liefid: __p_Liefid.AsNullableString(), p_Depotid: __p_Depotid.AsNullableString(), p_Gegendepotid: __p_Gegendepotid.AsNullableString(), p_Errorstring: __p_Errorstring.AsNullableString(), p_Warningstring: __p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Calls the function Create_Lagersatz with one Char argument and returns its Char result.
        /// </summary>
        public async Task<string> Create_LagersatzAsync(DbContext context, string Cregnumnummer)
        {
            // The routine name contains an underscore, unlike most names in this package, and is
            // passed exactly as written.
            var packageCall = PackageCall(name: "Create_Lagersatz", context: context);
            OracleParameter __v_returnValue = null;
            // The parameter name Cregnumnummer does not follow the p_ style and is used here
            // exactly as the routine declares it.
            packageCall.AddReturnParam(OracleDbType.Char, out __v_returnValue)
                            .AddInParam("Cregnumnummer", OracleDbType.Char, Cregnumnummer);

            await packageCall.ExecuteAsync();

            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Returns the Number result of Getaufstatus4ladelisten for one p_Vklfsid as a nullable
        /// decimal.
        /// </summary>
        public async Task<decimal?> Getaufstatus4ladelistenAsync(DbContext context, string p_Vklfsid)
        {
            var packageCall = PackageCall(name: "Getaufstatus4ladelisten", context: context);
            OracleParameter __v_returnValue = null;
            // Declared as Number so that AsNullableDecimal can read it after execution.
            packageCall.AddReturnParam(OracleDbType.Number, out __v_returnValue)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid);

            await packageCall.ExecuteAsync();

            // A database null becomes a null decimal, so callers must handle a missing status.
            return __v_returnValue.AsNullableDecimal();
        }

        /// <summary>
        /// Returns the Number result of Getmaxkollonr for one company id, or null if the routine
        /// returns none.
        /// </summary>
        public async Task<decimal?> GetmaxkollonrAsync(DbContext context, string p_Firmaid)
        {
            var packageCall = PackageCall(name: "Getmaxkollonr", context: context);
            OracleParameter __v_returnValue = null;
            packageCall.AddReturnParam(OracleDbType.Number, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid);

            await packageCall.ExecuteAsync();

            return __v_returnValue.AsNullableDecimal();
        }

        /// <summary>
        /// Calls Getnewkollonr for p_Firmaid; its result is VarChar and is returned as a string,
        /// not as a number like Getmaxkollonr.
        /// </summary>
        public async Task<string> GetnewkollonrAsync(DbContext context, string p_Firmaid)
        {
            var packageCall = PackageCall(name: "Getnewkollonr", context: context);
            OracleParameter __v_returnValue = null;
            packageCall.AddReturnParam(OracleDbType.VarChar, out __v_returnValue)
                            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid);

            await packageCall.ExecuteAsync();

            return __v_returnValue.AsNullableString();
        }

        /// <summary>
        /// Calls Mergebewegungen for one p_Vklfsid and returns its Number result as a nullable
        /// decimal.
        /// </summary>
        public async Task<decimal?> MergebewegungenAsync(DbContext context, string p_Vklfsid, bool? p_Commit)
        {
            var packageCall = PackageCall(name: "Mergebewegungen", context: context);
            OracleParameter __v_returnValue = null;
            // p_Commit here is a nullable bool bound as Oracle Boolean, whereas the other p_Commit
            // parameters in this class are decimals bound as Number.
            packageCall.AddReturnParam(OracleDbType.Number, out __v_returnValue)
                            .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                            .AddInParam("p_Commit", OracleDbType.Boolean, p_Commit);

            await packageCall.ExecuteAsync();

            // Read only after ExecuteAsync, like every other return value.
            return __v_returnValue.AsNullableDecimal();
        }

        /// <summary>
        /// Calls the procedure Updateaufbew, which returns nothing, so no return parameter is
        /// registered and the task only signals completion or failure.
        /// </summary>
        public async Task UpdateaufbewAsync(DbContext context, string Caufbewidalt, double Nvklfsbewmengealt, string Caufbewidneu, double Nvklfsbewmengeneu, bool Noldllohnelager, bool Nnewllohnelager)
        {
            // Procedures use the same PackageCall helper as functions; they just register no
            // return parameter.
            var packageCall = PackageCall(name: "Updateaufbew", context: context);

            // Both ids are bound with the extra argument 14; the quantities are doubles and the
            // two flags are bools, all bound as Number.
            packageCall
                            .AddInParam("Caufbewidalt", OracleDbType.Char, 14, Caufbewidalt)
                            .AddInParam("Nvklfsbewmengealt", OracleDbType.Number, Nvklfsbewmengealt)
                            .AddInParam("Caufbewidneu", OracleDbType.Char, 14, Caufbewidneu)
                            .AddInParam("Nvklfsbewmengeneu", OracleDbType.Number, Nvklfsbewmengeneu)
                            .AddInParam("Noldllohnelager", OracleDbType.Number, Noldllohnelager)
                            .AddInParam("Nnewllohnelager", OracleDbType.Number, Nnewllohnelager);

            // Finishes when the procedure has run; any database error surfaces from this await.
            await packageCall.ExecuteAsync();
        }

        /// <summary>
        /// Calls the procedure Updatebestbew with an old and a new id, quantity and flag, plus old
        /// and new transfer depot ids; nothing is returned.
        /// </summary>
        public async Task UpdatebestbewAsync(DbContext context, string Cbestbewidalt, double Nvklfsbewmengealt, string Cbestbewidneu, double Nvklfsbewmengeneu, bool Noldllohnelager, bool Nnewllohnelager, string Ctransferdepotidalt, string Ctransferdepotidneu)
        {
            var packageCall = PackageCall(name: "Updatebestbew", context: context);

            // Unlike the two bestbew ids, the transfer depot ids are bound without the extra 14.
            packageCall
                            .AddInParam("Cbestbewidalt", OracleDbType.Char, 14, Cbestbewidalt)
                            .AddInParam("Nvklfsbewmengealt", OracleDbType.Number, Nvklfsbewmengealt)
                            .AddInParam("Cbestbewidneu", OracleDbType.Char, 14, Cbestbewidneu)
                            .AddInParam("Nvklfsbewmengeneu", OracleDbType.Number, Nvklfsbewmengeneu)
                            .AddInParam("Noldllohnelager", OracleDbType.Number, Noldllohnelager)
                            .AddInParam("Nnewllohnelager", OracleDbType.Number, Nnewllohnelager)
                            .AddInParam("Ctransferdepotidalt", OracleDbType.Char, Ctransferdepotidalt)
                            .AddInParam("Ctransferdepotidneu", OracleDbType.Char, Ctransferdepotidneu);

            // The procedure's effects exist only in the database; nothing is read back into C#.
            await packageCall.ExecuteAsync();
        }

        /// <summary>
        /// Calls Updatesnauftraege with a nullable p_Dokid and returns the routine's Number result
        /// as a nullable decimal.
        /// </summary>
        public async Task<decimal?> UpdatesnauftraegeAsync(DbContext context, string? p_Dokid)
        {
            var packageCall = PackageCall(name: "Updatesnauftraege", context: context);
            OracleParameter __v_returnValue = null;
            // p_Dokid is declared string? and may be null; it is bound with the extra argument 14
            // like other ids in this class.
            packageCall.AddReturnParam(OracleDbType.Number, out __v_returnValue)
                            .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid);

            await packageCall.ExecuteAsync();

            // Returns the routine's Number result, or null when the database gives none.
            return __v_returnValue.AsNullableDecimal();
        }

        /// <summary>
        /// Calls the procedure Update_Lager with one Char argument; it returns nothing, as with
        /// Updateaufbew and Updatebestbew.
        /// </summary>
        public async Task Update_LagerAsync(DbContext context, string Cregnumnummer)
        {
            var packageCall = PackageCall(name: "Update_Lager", context: context);

            // Binds its single Cregnumnummer the same way as Create_LagersatzAsync, without the
            // extra 14.
            packageCall
                            .AddInParam("Cregnumnummer", OracleDbType.Char, Cregnumnummer);

            // Awaits the procedure; there is no output to read.
            await packageCall.ExecuteAsync();
        }

    }
}
