/*
 * Exposes procedures of an Oracle database package as async C# methods run through an EF Core
 * DbContext. Each method gets a fresh builder from PackageCall, tagged with the package name
 * "PackService1", the procedure name and the user ID resolved for that context. A return
 * parameter, when present, is registered first and captured through an out variable. Inputs and
 * in-out parameters follow, ExecuteAsync is awaited, and only then are the captured parameters
 * converted to nullable .NET values. The resolver is the only state shared across calls, and
 * several methods reach the same procedure with different parameter sets.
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
    /// Holds no per-call state. The DbContext arrives as an argument on every method, so one
    /// instance can run calls against different contexts, each tagged with the user ID the resolver
    /// returns for that context.
    /// </summary>
    public class PackService1 : IPackService1
    {
        /// <summary>
        /// Read once per package call, inside PackageCall. It is protected and readonly, so derived
        /// classes can read it but nothing reassigns it after construction.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Stores the resolver as given, with no check. A null resolver is accepted here and only
        /// throws a NullReferenceException when the first call reaches PackageCall.
        /// </summary>
        public PackService1(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds a new call object for one procedure each time it is used, so each method's chain
        /// starts on its own object. The package name is the fixed string "PackService1", and name
        /// is the procedure within it.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // GetUserID is evaluated with the same context as an argument, before the builder
            // exists. The user lookup therefore happens before any parameter is added or the
            // procedure is run.
            return new EfCoreOraclePackageCall("PackService1", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        /// <summary>
        /// Calls procedure Createaktersatzteile with p_Preisschlid included. Example: passing only
        /// context, p_Firmaid, p_Aktid and p_Artid sends p_Menge 1, p_Commit 0 and null for the six
        /// optional string inputs. It then returns the procedure's return value converted by
        /// AsNullableString.
        /// </summary>
        public async Task<string> Createaktersatzteile1Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid = null, string p_Text = null, decimal p_Menge = 1, string p_Depotid = null, string p_Smfakartid = null, string p_Smvertrid = null, string p_Preisschlid = null, int? p_Commit = 0)
        {
            // Starts as null and is filled by AddReturnParam through its out argument while the
            // chain is built, before ExecuteAsync runs. It only carries the procedure's value once
            // the await below has finished.
            OracleParameter p_Ersatzteilid = null;

            // The return parameter is registered ahead of all inputs, the same order used by every
            // method here that has a return parameter. Nothing reaches the database until the
            // awaited ExecuteAsync at the end of the chain.
            await PackageCall("Createaktersatzteile", context)
                .AddReturnParam(OracleDbType.Char, out p_Ersatzteilid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
                .AddInParam("p_Menge", OracleDbType.Float, p_Menge)
                .AddInParam("p_Depotid", OracleDbType.Char, p_Depotid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .AddInParam("p_Preisschlid", OracleDbType.Char, p_Preisschlid)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            // Converts the captured return parameter only after the call. Reading it before the
            // await above would not yet reflect the database result.
            return p_Ersatzteilid.AsNullableString();
        }

        /// <summary>
        /// Reaches the same Createaktersatzteile procedure as Createaktersatzteile1Async, but sends
        /// no p_Preisschlid and defaults p_Commit to 1 instead of 0. Two callers that both omit
        /// p_Commit therefore send different values depending on which method they use.
        /// </summary>
        public async Task<string> Createaktersatzteile2Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Artid, string p_Snid = null, string p_Text = null, decimal p_Menge = 1, string p_Depotid = null, string p_Smfakartid = null, string p_Smvertrid = null, int? p_Commit = 1)
        {
            OracleParameter p_Ersatzteilid = null;

            // The parameter list matches Createaktersatzteile1Async, except that p_Preisschlid is
            // left out entirely rather than sent as null.
            await PackageCall("Createaktersatzteile", context)
                .AddReturnParam(OracleDbType.Char, out p_Ersatzteilid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
                .AddInParam("p_Menge", OracleDbType.Float, p_Menge)
                .AddInParam("p_Depotid", OracleDbType.Char, p_Depotid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return p_Ersatzteilid.AsNullableString();
        }

        /// <summary>
        /// Calls Createaktivitaet and returns three values. Result is the procedure's return value,
        /// Description is what comes back through the in-out p_Errorstring, and the third item is
        /// what comes back through p_Warningstring. The caller's p_Errorstring and p_Warningstring
        /// become the starting values of those in-out parameters, and both default to null. p_Tckid
        /// is nullable but has no default, so callers must pass it even when it is null.
        /// </summary>
        public async Task<(string Result, string Description, string p_Warningstring)> CreateaktivitaetAsync(DbContext context, string p_Firmaid, string? p_Tckid, string p_Aktregid, string p_Aktkjahr, DateTime p_Datum, string? p_Smzustandid = null, string? p_Smfakartid = null, string? p_Aktartid = null, string? p_Mitarbid = null, string? p_Errorstring = null, string? p_Warningstring = null, int? p_Commit = 0)
        {
            // Receives the return value. The two locals below receive the in-out parameters and
            // have different names, because C# does not allow a local to reuse the name of the
            // p_Errorstring or p_Warningstring argument.
            OracleParameter p_Aktid = null;
            OracleParameter p_Fehlermeldung = null;
            OracleParameter p_Warnmeldung = null;

            // AddInOutParam sends the caller's value as input and hands back, through its out
            // argument, the parameter that holds the value after the call. Both in-out parameters
            // sit after the other inputs and before p_Commit.
            await PackageCall("Createaktivitaet", context)
                .AddReturnParam(OracleDbType.Char, out p_Aktid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Aktregid", OracleDbType.Char, p_Aktregid)
                .AddInParam("p_Aktkjahr", OracleDbType.Char, p_Aktkjahr)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Smzustandid", OracleDbType.Char, p_Smzustandid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Aktartid", OracleDbType.Char, p_Aktartid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out p_Fehlermeldung)
                .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out p_Warnmeldung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            // Tuple elements are positional, so swapping these last two would silently exchange
            // the error and warning texts for any caller that deconstructs the result.
            return (p_Aktid.AsNullableString(), p_Fehlermeldung.AsNullableString(), p_Warnmeldung.AsNullableString());
        }

        /// <summary>
        /// Calls Createaktzeiten. p_Zeit and p_Dauer are required decimals sent as Number, and when
        /// omitted p_Setep is 1, p_Warenrabatt is 0 and p_Commit is 0. Example: a call giving only
        /// the required arguments sends p_Smvertrid as null along with those three defaults.
        /// </summary>
        public async Task<string> CreateaktzeitenAsync(DbContext context, string p_Firmaid, string p_Aktid, DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbid, string p_Smvertrid = null, int? p_Setep = 1, decimal p_Warenrabatt = 0, int? p_Commit = 0)
        {
            OracleParameter p_Aktzeitid = null;

            // Only the return value is read back; all ten other parameters are plain inputs.
            await PackageCall("Createaktzeiten", context)
                .AddReturnParam(OracleDbType.Char, out p_Aktzeitid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Zeit", OracleDbType.Number, p_Zeit)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .AddInParam("p_Setep", OracleDbType.Number, p_Setep)
                .AddInParam("p_Warenrabatt", OracleDbType.Number, p_Warenrabatt)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return p_Aktzeitid.AsNullableString();
        }

        /// <summary>
        /// Calls Createaktzeitenfakturierung for an existing p_Aktzeitid. The returned string is
        /// read from the return parameter, not from the p_Aktzeitid input. Everything from
        /// p_Smfakartid on is optional, with p_Warenrabatt and p_Fakturieren defaulting to 0.
        /// </summary>
        public async Task<string> CreateaktzeitenfakturierungAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Aktzeitid, decimal p_Dauereff, decimal p_Dauer, string p_Smfakartid = null, string p_Smvertrid = null, string p_Artid = null, string p_Mwstid = null, string p_Smstid = null, decimal p_Warenrabatt = 0, decimal p_Fakturieren = 0, int? p_Commit = 0)
        {
            // The 2 suffix keeps this local apart from the p_Aktzeitid parameter, since C# does
            // not let a local reuse a parameter's name in the same method.
            OracleParameter p_Aktzeitid2 = null;

            // Thirteen inputs follow the return parameter. p_Dauereff and p_Dauer are both
            // required and both sent as Number.
            await PackageCall("Createaktzeitenfakturierung", context)
                .AddReturnParam(OracleDbType.Char, out p_Aktzeitid2)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Aktzeitid", OracleDbType.Char, p_Aktzeitid)
                .AddInParam("p_Dauereff", OracleDbType.Number, p_Dauereff)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Mwstid", OracleDbType.Char, p_Mwstid)
                .AddInParam("p_Smstid", OracleDbType.Char, p_Smstid)
                .AddInParam("p_Warenrabatt", OracleDbType.Number, p_Warenrabatt)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return p_Aktzeitid2.AsNullableString();
        }

        /// <summary>
        /// Calls Createcall and returns the procedure's result plus the values read back through
        /// the in-out p_Errorstring and p_Warningstring. p_Calldatetime is the only DateTime input
        /// in this class sent as TimeStamp rather than Date, so the parameter can carry fractional
        /// seconds, which an Oracle DATE cannot hold. The tuple's second and third element names
        /// reuse the parameter names, but they hold the returned values, not the ones passed in.
        /// </summary>
        public async Task<(string result, string p_Errorstring, string p_Warningstring)> CreatecallAsync(DbContext context, string p_Firmaid, string p_Callregid, string p_Callkjahr, DateTime p_Calldatetime, string p_Kunid = null, string p_Kzusadrid = null, string p_Kontaktid = null, string p_Kontakttypid = null, string p_Teamid = null, string p_Callbeschreibung = null, string p_Priorid = null, string p_Errorstring = null, string p_Warningstring = null, int? p_Commit = 0)
        {
            // p_Callid gets the return value. p_Fehlermeldung and p_Warnmeldung are assigned by
            // AddInOutParam while the chain is built.
            OracleParameter p_Callid = null;
            OracleParameter p_Fehlermeldung = null;
            OracleParameter p_Warnmeldung = null;

            // The in-out pair is registered after p_Priorid and before p_Commit, the same
            // placement used by Createaktivitaet and Createticket1Async.
            await PackageCall("Createcall", context)
                .AddReturnParam(OracleDbType.Char, out p_Callid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Callregid", OracleDbType.Char, p_Callregid)
                .AddInParam("p_Callkjahr", OracleDbType.Char, p_Callkjahr)
                .AddInParam("p_Calldatetime", OracleDbType.TimeStamp, p_Calldatetime)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
                .AddInParam("p_Kontaktid", OracleDbType.Char, p_Kontaktid)
                .AddInParam("p_Kontakttypid", OracleDbType.Char, p_Kontakttypid)
                .AddInParam("p_Teamid", OracleDbType.Char, p_Teamid)
                .AddInParam("p_Callbeschreibung", OracleDbType.Char, p_Callbeschreibung)
                .AddInParam("p_Priorid", OracleDbType.Char, p_Priorid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out p_Fehlermeldung)
                .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out p_Warnmeldung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (p_Callid.AsNullableString(), p_Fehlermeldung.AsNullableString(), p_Warnmeldung.AsNullableString());
        }

        /// <summary>
        /// Calls Createmitarbeiterzeiten with every argument required and no p_Commit. The date and
        /// the von and bis values arrive as strings and are passed through as Char, so their format
        /// is whatever the caller supplies; no parsing or checking happens here.
        /// </summary>
        public async Task<string> CreatemitarbeiterzeitenAsync(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Mitarbzeitdatum, string p_Mitarbeiterzeitvon, string p_Mitarbeiterzeitbis, string p_Mitarbzeitvgid, string p_Bemerkung)
        {
            OracleParameter p_Mitarbzeitid = null;

            await PackageCall("Createmitarbeiterzeiten", context)
                .AddReturnParam(OracleDbType.Char, out p_Mitarbzeitid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Mitarbzeitdatum", OracleDbType.Char, p_Mitarbzeitdatum)
                .AddInParam("p_Mitarbeiterzeitvon", OracleDbType.Char, p_Mitarbeiterzeitvon)
                .AddInParam("p_Mitarbeiterzeitbis", OracleDbType.Char, p_Mitarbeiterzeitbis)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Bemerkung", OracleDbType.Char, p_Bemerkung)
                .ExecuteAsync();

            // The return parameter is the only value read back; none of the seven inputs is
            // in-out.
            return p_Mitarbzeitid.AsNullableString();
        }

        /// <summary>
        /// Calls Createticket including the in-out p_Errorstring and p_Warningstring. It returns
        /// the procedure's result with the two texts read back after the call. p_Tckdokzeit is a
        /// required decimal sent as Number.
        /// </summary>
        public async Task<(string result, string p_Errorstring, string p_Warningstring)> Createticket1Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid = null, string p_Kzusadrid = null, string p_Kontaktid = null, string p_Tckbeschreibung = null, string p_Smzustandid = null, string p_Errorstring = null, string p_Warningstring = null, int? p_Commit = 0)
        {
            OracleParameter p_Tckid = null;
            OracleParameter p_Fehlermeldung = null;
            OracleParameter p_Warnmeldung = null;

            // Same procedure name as Createticket2Async. This variant also sends and reads back
            // the error and warning strings.
            await PackageCall("Createticket", context)
                .AddReturnParam(OracleDbType.Char, out p_Tckid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Tckregid", OracleDbType.Char, p_Tckregid)
                .AddInParam("p_Tckkjahr", OracleDbType.Char, p_Tckkjahr)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
                .AddInParam("p_Kontaktid", OracleDbType.Char, p_Kontaktid)
                .AddInParam("p_Tckbeschreibung", OracleDbType.Char, p_Tckbeschreibung)
                .AddInParam("p_Smzustandid", OracleDbType.Char, p_Smzustandid)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out p_Fehlermeldung)
                .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out p_Warnmeldung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (p_Tckid.AsNullableString(), p_Fehlermeldung.AsNullableString(), p_Warnmeldung.AsNullableString());
        }

        /// <summary>
        /// Calls Createticket with the same inputs as Createticket1Async minus the in-out error and
        /// warning pair. Only the procedure's return value comes back, and no error or warning text
        /// is visible to the caller.
        /// </summary>
        public async Task<string> Createticket2Async(DbContext context, string p_Firmaid, string p_Tckregid, string p_Tckkjahr, DateTime p_Datum, decimal p_Tckdokzeit, string p_Kunid = null, string p_Kzusadrid = null, string p_Kontaktid = null, string p_Tckbeschreibung = null, string p_Smzustandid = null, int? p_Commit = 0)
        {
            OracleParameter p_Tckid = null;

            await PackageCall("Createticket", context)
                .AddReturnParam(OracleDbType.Char, out p_Tckid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Tckregid", OracleDbType.Char, p_Tckregid)
                .AddInParam("p_Tckkjahr", OracleDbType.Char, p_Tckkjahr)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
                .AddInParam("p_Kontaktid", OracleDbType.Char, p_Kontaktid)
                .AddInParam("p_Tckbeschreibung", OracleDbType.Char, p_Tckbeschreibung)
                .AddInParam("p_Smzustandid", OracleDbType.Char, p_Smzustandid)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return p_Tckid.AsNullableString();
        }

        /// <summary>
        /// Calls Createticketklassifizierung with a ticket id and a p_Klaid. It returns the
        /// procedure's result, held in p_Tckid2 so it does not clash with the p_Tckid argument.
        /// </summary>
        public async Task<string> CreateticketklassifizierungAsync(DbContext context, string p_Tckid, string p_Klaid)
        {
            OracleParameter p_Tckid2 = null;

            await PackageCall("Createticketklassifizierung", context)
                .AddReturnParam(OracleDbType.Char, out p_Tckid2)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Klaid", OracleDbType.Char, p_Klaid)
                .ExecuteAsync();

            return p_Tckid2.AsNullableString();
        }

        /// <summary>
        /// Calls Createticketsvorkalkulationen. p_Tckkalkbetragvkow and p_Tckkalkmenge are required
        /// decimals sent as Number, while p_Aufbewid and p_Smvertrid default to null. No p_Commit
        /// is sent by this method.
        /// </summary>
        public async Task<string> CreateticketsvorkalkulationenAsync(DbContext context, string p_Tckid, string p_Artid, decimal p_Tckkalkbetragvkow, decimal p_Tckkalkmenge, string p_Aufbewid = null, string p_Smvertrid = null)
        {
            OracleParameter p_Tckid2 = null;

            await PackageCall("Createticketsvorkalkulationen", context)
                .AddReturnParam(OracleDbType.Char, out p_Tckid2)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Tckkalkbetragvkow", OracleDbType.Number, p_Tckkalkbetragvkow)
                .AddInParam("p_Tckkalkmenge", OracleDbType.Number, p_Tckkalkmenge)
                .AddInParam("p_Aufbewid", OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .ExecuteAsync();

            return p_Tckid2.AsNullableString();
        }

        /// <summary>
        /// Calls Createticketzusatzfeldstr, with p_Wert sent as VarChar and both ids as Char.
        /// UpdateticketzusatzfeldstrAsync sends the same three inputs with the same types to the
        /// Update procedure.
        /// </summary>
        public async Task<string> CreateticketzusatzfeldstrAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, string p_Wert)
        {
            OracleParameter p_Tckid2 = null;

            await PackageCall("Createticketzusatzfeldstr", context)
                .AddReturnParam(OracleDbType.Char, out p_Tckid2)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Zusfelddefid", OracleDbType.Char, p_Zusfelddefid)
                .AddInParam("p_Wert", OracleDbType.VarChar, p_Wert)
                .ExecuteAsync();

            return p_Tckid2.AsNullableString();
        }

        /// <summary>
        /// Calls Deleteaktivitaet with only p_Aktid. No parameter is read back, so the only outcome
        /// the caller sees is whether the returned task completes or faults.
        /// </summary>
        public async Task DeleteaktivitaetAsync(DbContext context, string p_Aktid)
        {
            await PackageCall("Deleteaktivitaet", context)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Deleteaktzeiten. p_Commit defaults to 0 and, being int?, may also be passed
        /// explicitly as null.
        /// </summary>
        public async Task DeleteaktzeitenAsync(DbContext context, string p_Aktzeitid, int? p_Commit = 0)
        {
            await PackageCall("Deleteaktzeiten", context)
                .AddInParam("p_Aktzeitid", OracleDbType.Char, p_Aktzeitid)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Deletemitarbeiterzeitenbyid and returns the procedure's Number result converted
        /// through AsNullableInt.
        /// </summary>
        public async Task<int?> DeletemitarbeiterzeitenbyidAsync(DbContext context, string p_Mitarbzeitid)
        {
            OracleParameter o_Rowcount = null;

            await PackageCall("Deletemitarbeiterzeitenbyid", context)
                .AddReturnParam(OracleDbType.Number, out o_Rowcount)
                .AddInParam("p_Mitarbzeitid", OracleDbType.Char, p_Mitarbzeitid)
                .ExecuteAsync();

            return o_Rowcount.AsNullableInt();
        }

        /// <summary>
        /// Calls Deleteticket with just p_Tckid and reads nothing back.
        /// </summary>
        public async Task DeleteticketAsync(DbContext context, string p_Tckid)
        {
            await PackageCall("Deleteticket", context)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Deleteticketsvorkalkulationen. p_Deleteall is a nullable decimal defaulting to
        /// null, so unless the caller sets it, the procedure receives null for that argument rather
        /// than 0.
        /// </summary>
        public async Task DeleteticketsvorkalkulationenAsync(DbContext context, string p_Tckid, decimal? p_Deleteall = null)
        {
            await PackageCall("Deleteticketsvorkalkulationen", context)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Deleteall", OracleDbType.Number, p_Deleteall)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Settime and returns three values. setmitdauerr is the Number return value,
        /// setmitaktainfo is what comes back through the in-out p_Zeitid, and ph_Info is what comes
        /// back through the in-out p_Info. Example: passing p_Zeitid as null sends null in, and the
        /// tuple's second item then holds whatever the procedure leaves in that parameter.
        /// p_Zeitraum defaults to 900 and p_Commit to 0.
        /// </summary>
        public async Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settime1Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid = null, string p_Prjid = null, string p_Aufid = null, string p_Bemerkung = null, decimal p_Zeitraum = 900, string p_Zeitid = null, string p_Info = null, int? p_Commit = 0)
        {
            // Holds the return value of Settime, read as decimal?. The two locals after it hold
            // the in-out p_Zeitid and p_Info, suffixed with 2 so they do not clash with the
            // arguments of the same names.
            OracleParameter p_Ergebnis = null;
            OracleParameter p_Zeitid2 = null;
            OracleParameter p_Info2 = null;

            // This is the smallest of the three Settime parameter sets: p_Smfakartid, p_Pspdetid,
            // p_Arbschid and p_Aufbewid are not sent.
            await PackageCall("Settime", context)
                .AddReturnParam(OracleDbType.Number, out p_Ergebnis)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit)
                .AddInParam("p_Setmitdauer0", OracleDbType.Number, p_Setmitdauer0)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.Char, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
                .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
                .AddInOutParam("p_Zeitid", OracleDbType.Char, p_Zeitid, out p_Zeitid2)
                .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_Info2)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            // Tuple order is the return value, then p_Zeitid, then p_Info, matching the element
            // names setmitdauerr, setmitaktainfo and ph_Info.
            return (p_Ergebnis.AsNullableDecimal(), p_Zeitid2.AsNullableString(), p_Info2.AsNullableString());
        }

        /// <summary>
        /// Calls Settime with the Settime1Async inputs plus p_Smfakartid, which comes right after
        /// p_Aktid in both the signature and the chain. Defaults and the returned tuple are the
        /// same as in Settime1Async.
        /// </summary>
        public async Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settime2Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid = null, string p_Prjid = null, string p_Aufid = null, string p_Bemerkung = null, decimal p_Zeitraum = 900, string p_Zeitid = null, string p_Info = null, int? p_Commit = 0)
        {
            OracleParameter p_Ergebnis = null;
            OracleParameter p_Zeitid2 = null;
            OracleParameter p_Info2 = null;

            await PackageCall("Settime", context)
                .AddReturnParam(OracleDbType.Number, out p_Ergebnis)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit)
                .AddInParam("p_Setmitdauer0", OracleDbType.Number, p_Setmitdauer0)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.Char, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
                .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
                .AddInOutParam("p_Zeitid", OracleDbType.Char, p_Zeitid, out p_Zeitid2)
                .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_Info2)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (p_Ergebnis.AsNullableDecimal(), p_Zeitid2.AsNullableString(), p_Info2.AsNullableString());
        }

        /// <summary>
        /// Calls Settime with the Settime2Async inputs plus p_Pspdetid and p_Arbschid after
        /// p_Smfakartid, and p_Aufbewid after p_Commit. Because p_Aufbewid is the last optional
        /// parameter, a caller who sets it positionally must also supply every default before it;
        /// named arguments avoid that.
        /// </summary>
        public async Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settime3Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, string p_Pspdetid, string p_Arbschid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid = null, string p_Prjid = null, string p_Aufid = null, string p_Bemerkung = null, decimal p_Zeitraum = 900, string p_Zeitid = null, string p_Info = null, int? p_Commit = 0, string p_Aufbewid = null)
        {
            OracleParameter p_Ergebnis = null;
            OracleParameter p_Zeitid2 = null;
            OracleParameter p_Info2 = null;

            // p_Aufbewid is added after p_Commit, mirroring its position at the end of the
            // signature.
            await PackageCall("Settime", context)
                .AddReturnParam(OracleDbType.Number, out p_Ergebnis)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Pspdetid", OracleDbType.Char, p_Pspdetid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit)
                .AddInParam("p_Setmitdauer0", OracleDbType.Number, p_Setmitdauer0)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.Char, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
                .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
                .AddInOutParam("p_Zeitid", OracleDbType.Char, p_Zeitid, out p_Zeitid2)
                .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_Info2)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .AddInParam("p_Aufbewid", OracleDbType.Char, p_Aufbewid)
                .ExecuteAsync();

            return (p_Ergebnis.AsNullableDecimal(), p_Zeitid2.AsNullableString(), p_Info2.AsNullableString());
        }

        /// <summary>
        /// Calls Settimeberechnung, a different procedure from Settime, with the Settime3Async
        /// inputs plus p_Fakturieren, placed after p_Commit and before p_Aufbewid. Here p_Commit
        /// defaults to 1 rather than 0, so omitting it sends a different value than the Settime
        /// methods do. p_Fakturieren defaults to 0, and the tuple mapping matches the Settime
        /// methods.
        /// </summary>
        public async Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settimeberechnung1Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, string p_Pspdetid, string p_Arbschid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid = null, string p_Prjid = null, string p_Aufid = null, string p_Bemerkung = null, decimal p_Zeitraum = 900, string p_Zeitid = null, string p_Info = null, int? p_Commit = 1, decimal p_Fakturieren = 0, string p_Aufbewid = null)
        {
            OracleParameter p_Ergebnis = null;
            OracleParameter p_Zeitid2 = null;
            OracleParameter p_Info2 = null;

            await PackageCall("Settimeberechnung", context)
                .AddReturnParam(OracleDbType.Number, out p_Ergebnis)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Pspdetid", OracleDbType.Char, p_Pspdetid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit)
                .AddInParam("p_Setmitdauer0", OracleDbType.Number, p_Setmitdauer0)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.Char, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
                .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
                .AddInOutParam("p_Zeitid", OracleDbType.Char, p_Zeitid, out p_Zeitid2)
                .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_Info2)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .AddInParam("p_Aufbewid", OracleDbType.Char, p_Aufbewid)
                .ExecuteAsync();

            return (p_Ergebnis.AsNullableDecimal(), p_Zeitid2.AsNullableString(), p_Info2.AsNullableString());
        }

        /// <summary>
        /// Calls Settimeberechnung with the Settimeberechnung1Async inputs except p_Aufbewid, which
        /// is not sent at all. p_Commit again defaults to 1.
        /// </summary>
        public async Task<(decimal? setmitdauerr, string setmitaktainfo, string ph_Info)> Settimeberechnung2Async(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Aktid, string p_Smfakartid, string p_Pspdetid, string p_Arbschid, DateTime p_Datum, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Setmitdauer0, string p_Mitarbzeitvgid = null, string p_Prjid = null, string p_Aufid = null, string p_Bemerkung = null, decimal p_Zeitraum = 900, string p_Zeitid = null, string p_Info = null, int? p_Commit = 1, decimal p_Fakturieren = 0)
        {
            OracleParameter p_Ergebnis = null;
            OracleParameter p_Zeitid2 = null;
            OracleParameter p_Info2 = null;

            await PackageCall("Settimeberechnung", context)
                .AddReturnParam(OracleDbType.Number, out p_Ergebnis)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Smfakartid", OracleDbType.Char, p_Smfakartid)
                .AddInParam("p_Pspdetid", OracleDbType.Char, p_Pspdetid)
                .AddInParam("p_Arbschid", OracleDbType.Char, p_Arbschid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit)
                .AddInParam("p_Setmitdauer0", OracleDbType.Number, p_Setmitdauer0)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.Char, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
                .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
                .AddInOutParam("p_Zeitid", OracleDbType.Char, p_Zeitid, out p_Zeitid2)
                .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_Info2)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .ExecuteAsync();

            return (p_Ergebnis.AsNullableDecimal(), p_Zeitid2.AsNullableString(), p_Info2.AsNullableString());
        }

        /// <summary>
        /// Calls Sortzeitraum with one VarChar input and returns its result as a string. Its return
        /// parameter is VarChar, unlike the Char, Number or Boolean return parameters of the other
        /// methods.
        /// </summary>
        public async Task<string> SortzeitraumAsync(DbContext context, string p_Zeitraum)
        {
            OracleParameter o_Result = null;

            await PackageCall("Sortzeitraum", context)
                .AddReturnParam(OracleDbType.VarChar, out o_Result)
                .AddInParam("p_Zeitraum", OracleDbType.VarChar, p_Zeitraum)
                .ExecuteAsync();

            return o_Result.AsNullableString();
        }

        /// <summary>
        /// Calls Toinsertep and returns its result through AsNullableBool. It is the only method
        /// here whose return parameter is declared as OracleDbType.Boolean, and all four inputs are
        /// required.
        /// </summary>
        public async Task<bool?> ToinsertepAsync(DbContext context, string p_Firmaid, string p_Aktid, DateTime p_Datum, string p_Aktzeitid)
        {
            OracleParameter o_Boolean = null;

            await PackageCall("Toinsertep", context)
                .AddReturnParam(OracleDbType.Boolean, out o_Boolean)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Aktzeitid", OracleDbType.Char, p_Aktzeitid)
                .ExecuteAsync();

            return o_Boolean.AsNullableBool();
        }

        /// <summary>
        /// Calls Updateaktzeiten for an existing p_Aktzeitid. Compared with CreateaktzeitenAsync,
        /// p_Smvertrid is required, p_Setep is decimal? defaulting to null instead of 1, and
        /// p_Commit is decimal? defaulting to 0. Both are still sent as Number, and the returned
        /// string comes from the procedure's return parameter.
        /// </summary>
        public async Task<string> UpdateaktzeitenAsync(DbContext context, string p_Aktzeitid, DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbid, string p_Smvertrid, decimal? p_Setep = null, decimal p_Warenrabatt = 0, decimal? p_Commit = 0)
        {
            OracleParameter p_Aktzeitid2 = null;

            await PackageCall("Updateaktzeiten", context)
                .AddReturnParam(OracleDbType.Char, out p_Aktzeitid2)
                .AddInParam("p_Aktzeitid", OracleDbType.Char, p_Aktzeitid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Zeit", OracleDbType.Number, p_Zeit)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .AddInParam("p_Setep", OracleDbType.Number, p_Setep)
                .AddInParam("p_Warenrabatt", OracleDbType.Number, p_Warenrabatt)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return p_Aktzeitid2.AsNullableString();
        }

        /// <summary>
        /// Calls Updateaktzeitenfakturierung for one p_Aktzeitfaktid. Every argument except
        /// p_Commit (default 0) is required, including p_Warenrabatt and p_Fakturieren, which have
        /// defaults in CreateaktzeitenfakturierungAsync.
        /// </summary>
        public async Task<string> UpdateaktzeitenfakturierungAsync(DbContext context, string p_Aktzeitfaktid, decimal p_Dauereff, decimal p_Dauer, string p_Smvertrid, decimal p_Warenrabatt, decimal p_Fakturieren, int? p_Commit = 0)
        {
            OracleParameter p_Aktzeitfaktid2 = null;

            await PackageCall("Updateaktzeitenfakturierung", context)
                .AddReturnParam(OracleDbType.Char, out p_Aktzeitfaktid2)
                .AddInParam("p_Aktzeitfaktid", OracleDbType.Char, p_Aktzeitfaktid)
                .AddInParam("p_Dauereff", OracleDbType.Number, p_Dauereff)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Smvertrid", OracleDbType.Char, p_Smvertrid)
                .AddInParam("p_Warenrabatt", OracleDbType.Number, p_Warenrabatt)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return p_Aktzeitfaktid2.AsNullableString();
        }

        /// <summary>
        /// Calls Updateaktzeitfaktartid with p_Aktid and p_Newartid; nothing is read back and no
        /// p_Commit is sent.
        /// </summary>
        public async Task UpdateaktzeitfaktartidAsync(DbContext context, string p_Aktid, string p_Newartid)
        {
            await PackageCall("Updateaktzeitfaktartid", context)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Newartid", OracleDbType.Char, p_Newartid)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Updateaktzeitfaktfakartid with p_Tckid, the old and new smfakartid values, and
        /// p_Aktid, in that order. All four are required and nothing is returned.
        /// </summary>
        public async Task UpdateaktzeitfaktfakartidAsync(DbContext context, string p_Tckid, string p_Oldsmfakartid, string p_Newsmfakartid, string p_Aktid)
        {
            await PackageCall("Updateaktzeitfaktfakartid", context)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Oldsmfakartid", OracleDbType.Char, p_Oldsmfakartid)
                .AddInParam("p_Newsmfakartid", OracleDbType.Char, p_Newsmfakartid)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Updateaktzeitfaktfakturieren. p_Warenrabatt and p_Fakturieren are required
        /// decimals sent as Number, with no return value and no p_Commit.
        /// </summary>
        public async Task UpdateaktzeitfaktfakturierenAsync(DbContext context, string p_Aktid, decimal p_Warenrabatt, decimal p_Fakturieren)
        {
            await PackageCall("Updateaktzeitfaktfakturieren", context)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Warenrabatt", OracleDbType.Number, p_Warenrabatt)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Updatemitarbeiterzeiten with no id argument, only firm, p_Mitarbid, the date
        /// string and p_Mitarbzeitvgid alongside the duration. p_Mitarbzeitdauer is a non-nullable
        /// int, so this method cannot send a null duration.
        /// </summary>
        public async Task UpdatemitarbeiterzeitenAsync(DbContext context, string p_Firmaid, string p_Mitarbid, string p_Mitarbzeitdatum, string p_Mitarbzeitvgid, int p_Mitarbzeitdauer)
        {
            await PackageCall("Updatemitarbeiterzeiten", context)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Mitarbzeitdatum", OracleDbType.Char, p_Mitarbzeitdatum)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Mitarbzeitdauer", OracleDbType.Number, p_Mitarbzeitdauer)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Updatemitarbeiterzeitenbyid with p_Mitarbzeitid plus the same string fields
        /// CreatemitarbeiterzeitenAsync sends, apart from p_Firmaid. It returns the Number result
        /// through AsNullableInt.
        /// </summary>
        public async Task<int?> UpdatemitarbeiterzeitenbyidAsync(DbContext context, string p_Mitarbzeitid, string p_Mitarbid, string p_Mitarbzeitdatum, string p_Mitarbeiterzeitvon, string p_Mitarbeiterzeitbis, string p_Mitarbzeitvgid, string p_Bemerkung)
        {
            OracleParameter o_Rowcount = null;

            await PackageCall("Updatemitarbeiterzeitenbyid", context)
                .AddReturnParam(OracleDbType.Number, out o_Rowcount)
                .AddInParam("p_Mitarbzeitid", OracleDbType.Char, p_Mitarbzeitid)
                .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
                .AddInParam("p_Mitarbzeitdatum", OracleDbType.Char, p_Mitarbzeitdatum)
                .AddInParam("p_Mitarbeiterzeitvon", OracleDbType.Char, p_Mitarbeiterzeitvon)
                .AddInParam("p_Mitarbeiterzeitbis", OracleDbType.Char, p_Mitarbeiterzeitbis)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.Char, p_Mitarbzeitvgid)
                .AddInParam("p_Bemerkung", OracleDbType.Char, p_Bemerkung)
                .ExecuteAsync();

            return o_Rowcount.AsNullableInt();
        }

        /// <summary>
        /// Calls Updatemwstid for one ticket, passing the old and new p_Mwstid values. Its Number
        /// result comes back as decimal? through AsNullableDecimal, whereas the other two methods
        /// with a local named o_Rowcount return int?.
        /// </summary>
        public async Task<decimal?> UpdatemwstidAsync(DbContext context, string p_Tckid, string p_Mwstidalt, string p_Mwstidneu)
        {
            OracleParameter o_Rowcount = null;

            await PackageCall("Updatemwstid", context)
                .AddReturnParam(OracleDbType.Number, out o_Rowcount)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Mwstidalt", OracleDbType.Char, p_Mwstidalt)
                .AddInParam("p_Mwstidneu", OracleDbType.Char, p_Mwstidneu)
                .ExecuteAsync();

            return o_Rowcount.AsNullableDecimal();
        }

        /// <summary>
        /// Calls Updatesmvertrid. p_Mastertckrelation defaults to 1 and p_Updateoldvalue to 0, both
        /// nullable ints sent as Number, and nothing is read back.
        /// </summary>
        public async Task UpdatesmvertridAsync(DbContext context, string p_Aktid, string p_Smvertridold, string p_Smvertridnew, int? p_Mastertckrelation = 1, int? p_Updateoldvalue = 0)
        {
            await PackageCall("Updatesmvertrid", context)
                .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
                .AddInParam("p_Smvertridold", OracleDbType.Char, p_Smvertridold)
                .AddInParam("p_Smvertridnew", OracleDbType.Char, p_Smvertridnew)
                .AddInParam("p_Mastertckrelation", OracleDbType.Number, p_Mastertckrelation)
                .AddInParam("p_Updateoldvalue", OracleDbType.Number, p_Updateoldvalue)
                .ExecuteAsync();
        }

        /// <summary>
        /// Calls Updateticketklassifizierung with the ticket and two p_Klaid values, and returns
        /// the procedure's Char result as a string.
        /// </summary>
        public async Task<string> UpdateticketklassifizierungAsync(DbContext context, string p_Tckid, string p_Klaid1, string p_Klaid2)
        {
            OracleParameter o_Tckid = null;

            await PackageCall("Updateticketklassifizierung", context)
                .AddReturnParam(OracleDbType.Char, out o_Tckid)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Klaid1", OracleDbType.Char, p_Klaid1)
                .AddInParam("p_Klaid2", OracleDbType.Char, p_Klaid2)
                .ExecuteAsync();

            return o_Tckid.AsNullableString();
        }

        /// <summary>
        /// Calls Updateticketzusatzfeldboolean. p_Wert is an int sent as Number, not a bool, so the
        /// caller supplies the numeric value the procedure expects.
        /// </summary>
        public async Task<string> UpdateticketzusatzfeldbooleanAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, int p_Wert)
        {
            OracleParameter o_Tckid = null;

            await PackageCall("Updateticketzusatzfeldboolean", context)
                .AddReturnParam(OracleDbType.Char, out o_Tckid)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Zusfelddefid", OracleDbType.Char, p_Zusfelddefid)
                .AddInParam("p_Wert", OracleDbType.Number, p_Wert)
                .ExecuteAsync();

            return o_Tckid.AsNullableString();
        }

        /// <summary>
        /// Calls Updateticketzusatzfeldstr with the same three inputs and types as
        /// CreateticketzusatzfeldstrAsync, and returns the procedure's result as a string.
        /// </summary>
        public async Task<string> UpdateticketzusatzfeldstrAsync(DbContext context, string p_Tckid, string p_Zusfelddefid, string p_Wert)
        {
            OracleParameter o_Tckid = null;

            await PackageCall("Updateticketzusatzfeldstr", context)
                .AddReturnParam(OracleDbType.Char, out o_Tckid)
                .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
                .AddInParam("p_Zusfelddefid", OracleDbType.Char, p_Zusfelddefid)
                .AddInParam("p_Wert", OracleDbType.VarChar, p_Wert)
                .ExecuteAsync();

            return o_Tckid.AsNullableString();
        }
    }
}
