/*
 * Creates records by calling stored database routines through EfCoreOraclePackageCall, with one
 * public async method for each routine or overload. Every method takes the same path: PackageCall
 * builds a call bound to the caller's DbContext and the current user's ID, a fluent chain
 * registers a VarChar return parameter and the named inputs with their Devart Oracle types,
 * ExecuteAsync runs the call, and AsNullableString converts the outputs. The only state the
 * methods share is the injected user resolver. The caller supplies the DbContext on every call, so
 * the class holds no connection of its own. The ticket and activity creators also pass in/out
 * error and warning strings and return them with the return value as a three-part tuple.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Implements IPackService_Insert as a thin mapping layer with no validation or branching. Each
    /// method turns its C# arguments into named database parameters, runs one routine, and hands
    /// back what the routine returned, so any business rule lives on the database side.
    /// </summary>
    public class PackService_Insert : IPackService_Insert
    {
        /// <summary>
        /// The only dependency, set once in the constructor and never reassigned. PackageCall reads
        /// it on every call to stamp the call with a user ID.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// Receives the user resolver by injection. The constructor does no other work, so the
        /// object can be created before any DbContext exists.
        /// </summary>
        public PackService_Insert(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Central factory used by every public method. It passes the fixed text
        /// "PackageService_Insert" (as written: "PackService_Insert"), the routine name, the
        /// caller's context and the user ID from GetUserID(context). The user ID is looked up again
        /// on each call against the context being used, not cached, so two calls on different
        /// contexts can carry different users.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
            => new EfCoreOraclePackageCall("PackService_Insert", name, context, _CurrentUserResolverService.GetUserID(context));

        /// <summary>
        /// Calls Createaktersatzteile with ten inputs plus p_Commit and returns the routine's
        /// VarChar return value as a nullable string. p_Menge is bound as Number, so a quantity
        /// such as 2.5 keeps its fraction. p_Text is bound as NumVarChar, unlike the VarChar ids
        /// around it. The method adds no transaction handling of its own; p_Commit is simply passed
        /// on as given.
        /// </summary>
        public async Task<string?> CreateaktersatzteileAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string p_Preisschlid, int? p_Commit)
        {
            // The return parameter is registered first and handed out through _return. The code
            // reads its value only after ExecuteAsync has been awaited, which is when the database
            // fills output parameters.
            var _pResult = PackageCall("Createaktersatzteile", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                             .AddInParam("p_Aktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktid)
                             .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                             .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
                             .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Text)
                             .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                             .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid)
                             .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                             .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                             .AddInParam("p_Preisschlid", Devart.Data.Oracle.OracleDbType.VarChar, p_Preisschlid)
                             .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // The routine runs only at this await, since every earlier step just builds the call.
            // No try/catch surrounds it, so an exception thrown by ExecuteAsync reaches the caller
            // and the return line below is never reached.
            await _pResult.ExecuteAsync();


            // Converts the filled return parameter through AsNullableString, which matches the
            // Task<string?> signature. A null result is therefore a possible outcome the caller
            // has to handle.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Same inputs as CreateaktersatzteileAsync, sent to the Createaktersatzteileeinaus
        /// routine, with one extra non-nullable int p_Ausbau placed before p_Commit. Because
        /// p_Ausbau is a plain int, the caller must always supply a value for it, while p_Commit
        /// may still be null.
        /// </summary>
        public async Task<string?> CreateaktersatzteileeinausAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string p_Preisschlid, int p_Ausbau, int? p_Commit)
        {
            // Builds the call with the twelve named inputs in the same order and with the same
            // types as the shorter variant above. The only addition is p_Ausbau, bound as Int.
            var _pResult = PackageCall("Createaktersatzteileeinaus", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Aktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktid)
                            .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                            .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
                            .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Text)
                            .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                            .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid)
                            .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                            .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                            .AddInParam("p_Preisschlid", Devart.Data.Oracle.OracleDbType.VarChar, p_Preisschlid)
                            .AddInParam("p_Ausbau", Devart.Data.Oracle.OracleDbType.Int, p_Ausbau)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Runs the routine. As in the other methods, failures are not caught here.
            await _pResult.ExecuteAsync();


            // Returns only the routine's return value; this variant has no in/out parameters.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Extends the Createaktersatzteileeinaus inputs with p_Datum and calls
        /// Createaktersatzteinausdatum. Unlike the activity and ticket creators, p_Datum here is a
        /// string bound as VarChar, so this method does no date conversion. The text reaches the
        /// database exactly as the caller formatted it, and any parsing happens there.
        /// </summary>
        public async Task<string?> CreateaktersatzteinausdatumAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid, string p_Text, decimal p_Menge, string p_Depotid, string p_Smfakartid, string p_Smvertrid, string p_Preisschlid, int p_Ausbau, string p_Datum, int? p_Commit)
        {
            // Parameter list: the fourteen inputs of the "einaus" variant plus p_Datum, inserted
            // between p_Ausbau and p_Commit.
            var _pResult = PackageCall("Createaktersatzteinausdatum", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Aktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktid)
                            .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                            .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
                            .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Text)
                            .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                            .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid)
                            .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                            .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                            .AddInParam("p_Preisschlid", Devart.Data.Oracle.OracleDbType.VarChar, p_Preisschlid)
                            .AddInParam("p_Ausbau", Devart.Data.Oracle.OracleDbType.Int, p_Ausbau)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.VarChar, p_Datum)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call. The return value is read from _return only afterwards.
            await _pResult.ExecuteAsync();


            // Returns the routine's return value converted to a nullable string.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Calls Createaktivitaet with the company, ticket, register and year ids, a DateTime bound
        /// as Date, several ids, and the in/out strings p_Errorstring and p_Warningstring. These
        /// two are nullable, so a caller may pass null. Whatever the routine writes back to them is
        /// returned alongside the return value.
        /// </summary>
        public async Task<(string? errorout, string? warningout, string? pAktid)> CreateaktivitaetAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Aktregid, string p_Aktkjahr, DateTime p_Datum, string p_Smzustandid, string p_Smfakartid, string p_Aktartid, string p_Mitarbid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
        {
            // AddInOutParam both sends the caller's value and exposes a handle (_p_Errorstring,
            // _p_Warningstring) that holds the routine's written value after execution. These
            // handles must be read only after the await below.
            var _pResult = PackageCall("Createaktivitaet", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Tckid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckid)
                            .AddInParam("p_Aktregid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktregid)
                            .AddInParam("p_Aktkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktkjahr)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                            .AddInParam("p_Smzustandid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smzustandid)
                            .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                            .AddInParam("p_Aktartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktartid)
                            .AddInParam("p_Mitarbid", Devart.Data.Oracle.OracleDbType.VarChar, p_Mitarbid)
                            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Errorstring, out var _p_Errorstring)
                            .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Warningstring, out var _p_Warningstring)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call. All three handles are read only after this await completes.
            await _pResult.ExecuteAsync();
            // By position, the tuple holds the routine's return value first, then the error
            // string, then the warning string. A caller reading Item1 gets the return parameter,
            // so each element should be used by its position.
            return (_return.AsNullableString(), _p_Errorstring.AsNullableString(), _p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Same as CreateaktivitaetAsync but calls Createaktivitaetwithnumber and also sends
        /// p_Aktnummer. That decimal is bound with the Devart Int type and inserted between
        /// p_Aktkjahr and p_Datum.
        /// </summary>
        public async Task<(string? errorout, string? warningout, string? pAktid)> CreateaktivitaetwithnumberAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Aktregid, string p_Aktkjahr, decimal p_Aktnummer, DateTime p_Datum, string p_Smzustandid, string p_Smfakartid, string p_Aktartid, string p_Mitarbid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
        {
            // Apart from p_Aktnummer, the parameter names, types and order are identical to the
            // Createaktivitaet call above, including both in/out strings.
            var _pResult = PackageCall("Createaktivitaetwithnumber", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Tckid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckid)
                            .AddInParam("p_Aktregid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktregid)
                            .AddInParam("p_Aktkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktkjahr)
                            .AddInParam("p_Aktnummer", Devart.Data.Oracle.OracleDbType.Int, p_Aktnummer)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                            .AddInParam("p_Smzustandid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smzustandid)
                            .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                            .AddInParam("p_Aktartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktartid)
                            .AddInParam("p_Mitarbid", Devart.Data.Oracle.OracleDbType.VarChar, p_Mitarbid)
                            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Errorstring, out var _p_Errorstring)
                            .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Warningstring, out var _p_Warningstring)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call.
            await _pResult.ExecuteAsync();
            // Same tuple layout as CreateaktivitaetAsync: return value, then error string, then
            // warning string.
            return (_return.AsNullableString(), _p_Errorstring.AsNullableString(), _p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Calls Createaktzeiten with a company and activity id, a DateTime bound as Date, the
        /// decimals p_Zeit, p_Dauer and p_Warenrabatt bound with the Int type, the employee and
        /// contract ids, a nullable p_Setep and p_Commit. It returns the routine's return value as
        /// a nullable string.
        /// </summary>
        public async Task<string?> CreateaktzeitenAsync(DbContext context, string p_Firmaid, string p_Aktid, DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbid, string p_Smvertrid, int? p_Setep, decimal p_Warenrabatt, int? p_Commit)
        {

            // Parameters are registered in the order they appear in the signature, each under the
            // routine's p_ name.
            var _pResult = PackageCall("Createaktzeiten", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Aktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktid)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                            .AddInParam("p_Zeit", Devart.Data.Oracle.OracleDbType.Int, p_Zeit)
                            .AddInParam("p_Dauer", Devart.Data.Oracle.OracleDbType.Int, p_Dauer)
                            .AddInParam("p_Mitarbid", Devart.Data.Oracle.OracleDbType.VarChar, p_Mitarbid)
                            .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                            .AddInParam("p_Setep", Devart.Data.Oracle.OracleDbType.Int, p_Setep)
                            .AddInParam("p_Warenrabatt", Devart.Data.Oracle.OracleDbType.Int, p_Warenrabatt)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call. Failures propagate to the caller.
            await _pResult.ExecuteAsync();
            // Returns the converted return parameter.
            return _return.AsNullableString();
        }

        /// <summary>
        /// The 1 in this method's name only tells it apart from Createaktzeitenfakturierung2Async.
        /// Both send the same routine name, Createaktzeitenfakturierung. This variant sends
        /// thirteen inputs, with p_Dauereff, p_Dauer, p_Warenrabatt and p_Fakturieren as decimals
        /// bound with the Int type, and a nullable p_Commit.
        /// </summary>
        public async Task<string?> Createaktzeitenfakturierung1Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Aktzeitid, decimal p_Dauereff, decimal p_Dauer, string p_Smfakartid, string p_Smvertrid, string p_Artid, string p_Mwstid, string p_Smstid, decimal p_Warenrabatt, decimal p_Fakturieren, int? p_Commit)
        {
            // Registers the return parameter and then the inputs. There is no p_Aufbewid here,
            // which is the one input the second variant adds.
            var _pResult = PackageCall("Createaktzeitenfakturierung", context)
                           .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                           .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                           .AddInParam("p_Aktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktid)
                           .AddInParam("p_Aktzeitid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktzeitid)
                           .AddInParam("p_Dauereff", Devart.Data.Oracle.OracleDbType.Int, p_Dauereff)
                           .AddInParam("p_Dauer", Devart.Data.Oracle.OracleDbType.Int, p_Dauer)
                           .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                           .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                           .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                           .AddInParam("p_Mwstid", Devart.Data.Oracle.OracleDbType.VarChar, p_Mwstid)
                           .AddInParam("p_Smstid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smstid)
                           .AddInParam("p_Warenrabatt", Devart.Data.Oracle.OracleDbType.Int, p_Warenrabatt)
                           .AddInParam("p_Fakturieren", Devart.Data.Oracle.OracleDbType.Int, p_Fakturieren)
                           .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call.
            await _pResult.ExecuteAsync();
            // Returns the routine's return value as a nullable string.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Sends the routine name Createaktzeitenfakturierung with the first variant's inputs plus
        /// p_Aufbewid, placed just before p_Commit. Here p_Commit is a non-nullable int, so callers
        /// of this overload must always pass a commit value.
        /// </summary>
        public async Task<string?> Createaktzeitenfakturierung2Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Aktzeitid, decimal p_Dauereff, decimal p_Dauer, string p_Smfakartid, string p_Smvertrid, string p_Artid, string p_Mwstid, string p_Smstid, decimal p_Warenrabatt, decimal p_Fakturieren, string p_Aufbewid, int p_Commit)
        {
            // Same chain as the first variant with p_Aufbewid bound as VarChar. The database
            // receives a longer parameter list under the same routine name.
            var _pResult = PackageCall("Createaktzeitenfakturierung", context)
                           .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                           .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                           .AddInParam("p_Aktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktid)
                           .AddInParam("p_Aktzeitid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aktzeitid)
                           .AddInParam("p_Dauereff", Devart.Data.Oracle.OracleDbType.Int, p_Dauereff)
                           .AddInParam("p_Dauer", Devart.Data.Oracle.OracleDbType.Int, p_Dauer)
                           .AddInParam("p_Smfakartid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smfakartid)
                           .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                           .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                           .AddInParam("p_Mwstid", Devart.Data.Oracle.OracleDbType.VarChar, p_Mwstid)
                           .AddInParam("p_Smstid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smstid)
                           .AddInParam("p_Warenrabatt", Devart.Data.Oracle.OracleDbType.Int, p_Warenrabatt)
                           .AddInParam("p_Fakturieren", Devart.Data.Oracle.OracleDbType.Int, p_Fakturieren)
                           .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aufbewid)
                           .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call.
            await _pResult.ExecuteAsync();
            // Returns the routine's return value; this variant has no in/out parameters.
            return _return.AsNullableString();
        }

        /// <summary>
        /// First of three methods that all send the routine name Createticket. This one passes
        /// p_Datum as a DateTime bound as Date and sends no p_Kunrechntraegerid. p_Tckdokzeit is a
        /// decimal bound with the Int type, and p_Tckbeschreibung may be null. The error and
        /// warning strings go in and come back out.
        /// </summary>
        public async Task<(string? errorout, string? warningout, string? pTickid)> Createticket1Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kzusadrid, string p_Kontaktid, string? p_Tckbeschreibung, string p_Smzustandid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
        {
            // Builds the call with twelve inputs and two in/out strings. Compared with the other
            // two Createticket methods, p_Kunrechntraegerid is the only parameter missing here.
            var _pResult = PackageCall("Createticket", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Tckregid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckregid)
                            .AddInParam("p_Tckkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckkjahr)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                            .AddInParam("p_Tckdokzeit", Devart.Data.Oracle.OracleDbType.Int, p_Tckdokzeit)
                            .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunid)
                            .AddInParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kzusadrid)
                            .AddInParam("p_Kontaktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kontaktid)
                            .AddInParam("p_Tckbeschreibung", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckbeschreibung)
                            .AddInParam("p_Smzustandid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smzustandid)
                            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Errorstring, out var _p_Errorstring)
                            .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Warningstring, out var _p_Warningstring)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call. The three handles are only meaningful after this completes.
            await _pResult.ExecuteAsync();
            // Tuple order: return value, then error string, then warning string, the same layout
            // as the activity creators.
            return (_return.AsNullableString(), _p_Errorstring.AsNullableString(), _p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Second Createticket variant: it adds p_Kunrechntraegerid after p_Kunid and takes p_Datum
        /// as a string bound as VarChar. The date text is passed exactly as the caller formatted
        /// it, with no conversion in this method.
        /// </summary>
        public async Task<(string? errorout, string? warningout, string? pTickid)> Createticket2Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, string p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Kontaktid, string? p_Tckbeschreibung, string p_Smzustandid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
        {
            // Apart from the string p_Datum and the added p_Kunrechntraegerid, the parameters
            // match Createticket1Async in name, type and order.
            var _pResult = PackageCall("Createticket", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Tckregid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckregid)
                            .AddInParam("p_Tckkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckkjahr)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.VarChar, p_Datum)
                            .AddInParam("p_Tckdokzeit", Devart.Data.Oracle.OracleDbType.Int, p_Tckdokzeit)
                            .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunid)
                            .AddInParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunrechntraegerid)
                            .AddInParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kzusadrid)
                            .AddInParam("p_Kontaktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kontaktid)
                            .AddInParam("p_Tckbeschreibung", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckbeschreibung)
                            .AddInParam("p_Smzustandid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smzustandid)
                            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Errorstring, out var _p_Errorstring)
                            .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Warningstring, out var _p_Warningstring)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call.
            await _pResult.ExecuteAsync();
            // Returns the same return/error/warning tuple as the other ticket creators.
            return (_return.AsNullableString(), _p_Errorstring.AsNullableString(), _p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Third Createticket variant: it has the same parameter set as Createticket2Async but
        /// takes p_Datum as a DateTime bound as Date. Choosing between the second and third method
        /// is therefore only a choice of how the date is sent.
        /// </summary>
        public async Task<(string? errorout, string? warningout, string? pTickid)> Createticket3Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Kontaktid, string? p_Tckbeschreibung, string p_Smzustandid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
        {
            // Identical chain to Createticket2Async except that p_Datum is bound with the Date
            // type.
            var _pResult = PackageCall("Createticket", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Tckregid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckregid)
                            .AddInParam("p_Tckkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckkjahr)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                            .AddInParam("p_Tckdokzeit", Devart.Data.Oracle.OracleDbType.Int, p_Tckdokzeit)
                            .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunid)
                            .AddInParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunrechntraegerid)
                            .AddInParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kzusadrid)
                            .AddInParam("p_Kontaktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kontaktid)
                            .AddInParam("p_Tckbeschreibung", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckbeschreibung)
                            .AddInParam("p_Smzustandid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smzustandid)
                            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Errorstring, out var _p_Errorstring)
                            .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Warningstring, out var _p_Warningstring)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call.
            await _pResult.ExecuteAsync();
            // Returns the return value, the error string and the warning string in that order.
            return (_return.AsNullableString(), _p_Errorstring.AsNullableString(), _p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Calls Createticketartikel with a ticket id, an article id, p_Snid, a nullable
        /// p_Upddateticket and a nullable p_Commit. Unlike most creators here, it sends no company
        /// id.
        /// </summary>
        public async Task<string?> CreateticketartikelAsync(DbContext context, string p_Tckid, string p_Artid, string p_Snid, int? p_Upddateticket, int? p_Commit)
        {
            // Five inputs after the return parameter, in signature order.
            var _pResult = PackageCall("Createticketartikel", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Tckid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckid)
                            .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                            .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
                            .AddInParam("p_Upddateticket", Devart.Data.Oracle.OracleDbType.Int, p_Upddateticket)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);
            // Executes the call. The chain directly above ends the parameter list.
            await _pResult.ExecuteAsync();
            // Returns the routine's return value as a nullable string.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Calls Createticketklassifizierung with only a ticket id and p_Klaid. No p_Commit is
        /// sent, so this method has no commit argument of its own to pass.
        /// </summary>
        public async Task<string?> CreateticketklassifizierungAsync(DbContext context, string p_Tckid, string p_Klaid)
        {
            // The shortest chain in the class: a return parameter and two VarChar inputs.
            var _pResult = PackageCall("Createticketklassifizierung", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Tckid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckid)
                            .AddInParam("p_Klaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Klaid);

            // Executes the call.
            await _pResult.ExecuteAsync();
            // Returns the converted return parameter.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Calls Createticketsvorkalkulationen for a ticket and article, with an amount
        /// p_Tckkalkbetragvkow and quantity p_Tckkalkmenge (decimals bound with the Int type),
        /// p_Aufbewid, a contract id and a nullable decimal p_Deleteexitdata. Neither a company id
        /// nor a p_Commit is sent.
        /// </summary>
        public async Task<string?> CreateticketsvorkalkulationenAsync(DbContext context, string p_Tckid, string p_Artid, decimal p_Tckkalkbetragvkow, decimal p_Tckkalkmenge, string p_Aufbewid, string p_Smvertrid, decimal? p_Deleteexitdata)
        {
            // Registers the return parameter and then the seven inputs in signature order.
            // p_Deleteexitdata is last and bound with the Int type.
            var _pResult = PackageCall("Createticketsvorkalkulationen", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Tckid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckid)
                            .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                            .AddInParam("p_Tckkalkbetragvkow", Devart.Data.Oracle.OracleDbType.Int, p_Tckkalkbetragvkow)
                            .AddInParam("p_Tckkalkmenge", Devart.Data.Oracle.OracleDbType.Int, p_Tckkalkmenge)
                            .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.VarChar, p_Aufbewid)
                            .AddInParam("p_Smvertrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smvertrid)
                            .AddInParam("p_Deleteexitdata", Devart.Data.Oracle.OracleDbType.Int, p_Deleteexitdata);
            // Executes the call immediately after the chain; there are no in/out handles to read.
            await _pResult.ExecuteAsync();
            // Returns the routine's return value as a nullable string.
            return _return.AsNullableString();
        }

        /// <summary>
        /// Calls Createticketwithnumber with the inputs of Createticket3Async plus p_Tcknummer, a
        /// decimal bound with the Int type and placed between p_Tckkjahr and p_Datum. Here p_Datum
        /// is a DateTime bound as Date.
        /// </summary>
        public async Task<(string? errorout, string? warningout, string? pTickid)> CreateticketwithnumberAsync(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, decimal p_Tcknummer, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid, string p_Kunrechntraegerid, string p_Kzusadrid, string p_Kontaktid, string? p_Tckbeschreibung, string p_Smzustandid, string? p_Errorstring, string? p_Warningstring, int? p_Commit)
        {
            // Apart from p_Tcknummer, this chain matches Createticket3Async, including both in/out
            // strings and the trailing p_Commit.
            var _pResult = PackageCall("Createticketwithnumber", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                            .AddInParam("p_Tckregid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckregid)
                            .AddInParam("p_Tckkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckkjahr)
                            .AddInParam("p_Tcknummer", Devart.Data.Oracle.OracleDbType.Int, p_Tcknummer)
                            .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                            .AddInParam("p_Tckdokzeit", Devart.Data.Oracle.OracleDbType.Int, p_Tckdokzeit)
                            .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunid)
                            .AddInParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kunrechntraegerid)
                            .AddInParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kzusadrid)
                            .AddInParam("p_Kontaktid", Devart.Data.Oracle.OracleDbType.VarChar, p_Kontaktid)
                            .AddInParam("p_Tckbeschreibung", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckbeschreibung)
                            .AddInParam("p_Smzustandid", Devart.Data.Oracle.OracleDbType.VarChar, p_Smzustandid)
                            .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Errorstring, out var _p_Errorstring)
                            .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Warningstring, out var _p_Warningstring)
                            .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Int, p_Commit);

            // Executes the call. The error and warning handles are filled only after this await.
            await _pResult.ExecuteAsync();
            // Returns the return value, the error string and the warning string in that order.
            return (_return.AsNullableString(), _p_Errorstring.AsNullableString(), _p_Warningstring.AsNullableString());
        }

        /// <summary>
        /// Calls Createticketzusatzfeldstr to store a value for one extra-field definition on a
        /// ticket. p_Wert is bound as NumVarChar, while the two ids are VarChar, and no p_Commit is
        /// sent.
        /// </summary>
        public async Task<string?> CreateticketzusatzfeldstrAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, string p_Wert)
        {
            // The return parameter comes first, followed by the ticket id, the field definition id
            // and the value.
            var _pResult = PackageCall("Createticketzusatzfeldstr", context)
                            .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out var _return)
                            .AddInParam("p_Tckid", Devart.Data.Oracle.OracleDbType.VarChar, p_Tckid)
                            .AddInParam("p_Zusfelddefid", Devart.Data.Oracle.OracleDbType.VarChar, p_Zusfelddefid)
                            .AddInParam("p_Wert", Devart.Data.Oracle.OracleDbType.NumVarChar, p_Wert);

            // Executes the call. As elsewhere, exceptions are not caught here.
            await _pResult.ExecuteAsync();
            // Returns the routine's return value converted to a nullable string.
            return _return.AsNullableString();
        }
    }
}
