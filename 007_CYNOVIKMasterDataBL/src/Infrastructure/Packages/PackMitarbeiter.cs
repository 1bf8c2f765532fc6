/*
 * Wraps functions of the Oracle package PackMitarbeiter as async C# methods, each of which runs
 * one package call and returns that call's single result. Every public method takes the same path:
 * PackageCall creates a fresh EfCoreOraclePackageCall bound to the caller's DbContext and to the
 * user ID resolved from it, named in-parameters are chained onto it, ExecuteAsync runs it, and the
 * return parameter captured through an out variable is converted to string or decimal?. The only
 * state the class keeps is the injected user resolver; nothing from one call is carried into
 * another.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Callers hand in a DbContext on every method, so one instance can serve different contexts,
    /// and the user ID is looked up again for each call rather than cached.
    /// </summary>
    public class PackMitarbeiter : IPackMitarbeiter
    {
        /// <summary>
        /// Consulted only in PackageCall, always with the same context the package call is built
        /// for; it is protected, so derived classes can use it too.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// Only stores the resolver and touches neither the database nor the resolver. A null
        /// resolver is accepted here and surfaces only when PackageCall first dereferences it.
        /// </summary>
        public PackMitarbeiter(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }
        /// <summary>
        /// Pairs the fixed package name PackMitarbeiter with the given function name, so
        /// PackageCall("Getvalueteams", ctx) builds a call for Getvalueteams in that package. Each
        /// call gets its own new builder, so parameters added in one method never end up in
        /// another.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // GetUserID is evaluated here once per package call, using the context passed in, so
            // the user ID and the executed call come from the same context.
            return new ("PackMitarbeiter", name, context, _CurrentUserResolverService.GetUserID(context));
        }
    
        /// <summary>
        /// This variant has no p_Pspdetid argument. It targets the same database function,
        /// Createmitarbzeiten, as Createmitarbzeiten2Async, so the two differ only in which named
        /// parameters are sent. p_Commit is int? and is handed to the Number parameter with no
        /// default substituted here.
        /// </summary>
        public async Task<string> Createmitarbzeiten1Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Mitarbid, System.DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbzeitvgid, string p_Prjid, string p_Bemerkung, System.Nullable<int> p_Commit)
        {
            // Assigned by AddReturnParam through out, so the compiler sees it as set after the
            // chain. Its value is read only once ExecuteAsync has been awaited, which is after the
            // database call has run.
            OracleParameter lv_Result;
            // Text inputs go as VarChar2 except p_Bemerkung, which is NVarChar2. p_Zeit and
            // p_Dauer are decimals sent as Number, and p_Datum is a non-nullable DateTime sent as
            // Date.
            await PackageCall("Createmitarbzeiten", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, p_Mitarbid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Zeit", OracleDbType.Number, p_Zeit)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
            // The VarChar2 return value is converted with AsNullableString for the caller.
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Calls the same database function as Createmitarbzeiten1Async plus p_Pspdetid, which sits
        /// between p_Prjid and p_Bemerkung in both the C# signature and the chain. Use this
        /// overload when that ID must be sent and the other one when it must be left out.
        /// </summary>
        public async Task<string> Createmitarbzeiten2Async(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Mitarbid, System.DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbzeitvgid, string p_Prjid, string p_Pspdetid, string p_Bemerkung, System.Nullable<int> p_Commit)
        {
            OracleParameter lv_Result;
            // Each value is added under its own parameter name, so the extra p_Pspdetid is
            // labelled as such and not merely inserted by position.
            await PackageCall("Createmitarbzeiten", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, p_Mitarbid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Zeit", OracleDbType.Number, p_Zeit)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Pspdetid", OracleDbType.VarChar2, p_Pspdetid)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Sends an id and a date and reads back one VarChar2 value. p_Id goes through the
        /// AddInParam overload with an extra argument, 14, which the id parameters of the Create,
        /// Start, Stop and Update methods do not use.
        /// </summary>
        public async Task<string> Getmitarbeiterhistory_KoeidAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Id, System.DateTime p_Datum)
        {
            OracleParameter lv_Result;
            await PackageCall("Getmitarbeiterhistory_Koeid", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Id", OracleDbType.VarChar2, 14, p_Id)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Same shape as Getmitarbeiterhistory_KoeidAsync; only the function name differs, so the
        /// same p_Id and p_Datum go to Getmitarbeiterhistory_Kontoid instead.
        /// </summary>
        public async Task<string> Getmitarbeiterhistory_KontoidAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Id, System.DateTime p_Datum)
        {
            OracleParameter lv_Result;
            await PackageCall("Getmitarbeiterhistory_Kontoid", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Id", OracleDbType.VarChar2, 14, p_Id)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// The result is decimal? because the return parameter is declared Number and converted
        /// with AsNullableDecimal. Both date arguments are DateTime?, so a caller may pass null for
        /// either one.
        /// </summary>
        public async Task<decimal?> Getmitarburlaubkonto_SaldoAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Mitarbid, System.DateTime? p_Pzdatum, System.DateTime? p_Pzdatumexcl)
        {
            OracleParameter lv_Result;
            await PackageCall("Getmitarburlaubkonto_Saldo", context)
                .AddReturnParam(OracleDbType.Number, out lv_Result)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, 14, p_Mitarbid)
                .AddInParam("p_Pzdatum", OracleDbType.Date, p_Pzdatum)
                .AddInParam("p_Pzdatumexcl", OracleDbType.Date, p_Pzdatumexcl)
                .ExecuteAsync();
            // Read only after the awaited execution, like every other result in this class.
            return lv_Result.AsNullableDecimal();
        }
    
        /// <summary>
        /// Despite the name, the result is declared NVarChar2 and returned as a string, so callers
        /// receive text and must parse it themselves if they need a DateTime. It takes the same
        /// three inputs as Getmitarburlaubkonto_SaldoAsync, so both can be called with one set of
        /// arguments.
        /// </summary>
        public async Task<string> Getmitarburlaubkonto_StartdateAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Mitarbid, System.DateTime? p_Pzdatum, System.DateTime? p_Pzdatumexcl)
        {
            OracleParameter lv_Result;
            await PackageCall("Getmitarburlaubkonto_Startdate", context)
                .AddReturnParam(OracleDbType.NVarChar2, out lv_Result)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, 14, p_Mitarbid)
                .AddInParam("p_Pzdatum", OracleDbType.Date, p_Pzdatum)
                .AddInParam("p_Pzdatumexcl", OracleDbType.Date, p_Pzdatumexcl)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Same inputs and same decimal? result as Getmitarburlaubkonto_SaldoAsync, but against
        /// Getmitarbzeitkonto_Saldo.
        /// </summary>
        public async Task<decimal?> Getmitarbzeitkonto_SaldoAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Mitarbid, System.DateTime? p_Pzdatum, System.DateTime? p_Pzdatumexcl)
        {
            OracleParameter lv_Result;
            await PackageCall("Getmitarbzeitkonto_Saldo", context)
                .AddReturnParam(OracleDbType.Number, out lv_Result)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, 14, p_Mitarbid)
                .AddInParam("p_Pzdatum", OracleDbType.Date, p_Pzdatum)
                .AddInParam("p_Pzdatumexcl", OracleDbType.Date, p_Pzdatumexcl)
                .ExecuteAsync();
            return lv_Result.AsNullableDecimal();
        }
    
        /// <summary>
        /// Counterpart of Getmitarburlaubkonto_StartdateAsync for Getmitarbzeitkonto_Startdate; the
        /// result is again NVarChar2 text, not a DateTime.
        /// </summary>
        public async Task<string> Getmitarbzeitkonto_StartdateAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Mitarbid, System.DateTime? p_Pzdatum, System.DateTime? p_Pzdatumexcl)
        {
            OracleParameter lv_Result;
            await PackageCall("Getmitarbzeitkonto_Startdate", context)
                .AddReturnParam(OracleDbType.NVarChar2, out lv_Result)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, 14, p_Mitarbid)
                .AddInParam("p_Pzdatum", OracleDbType.Date, p_Pzdatum)
                .AddInParam("p_Pzdatumexcl", OracleDbType.Date, p_Pzdatumexcl)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Fetches one value for p_Id. p_Feld, p_Modus and p_Default are passed on without any
        /// checking in this method. Unlike the Getvaluemitarbeiterzeiten and Getvalueteams
        /// variants, it sends no p_Sprid.
        /// </summary>
        public async Task<string> GetvaluemitarbeiterAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default)
        {
            OracleParameter lv_Result;
            await PackageCall("Getvaluemitarbeiter", context)
                .AddReturnParam(OracleDbType.NVarChar2, out lv_Result)
                .AddInParam("p_Id", OracleDbType.VarChar2, 14, p_Id)
                .AddInParam("p_Feld", OracleDbType.VarChar2, p_Feld)
                .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                .AddInParam("p_Default", OracleDbType.VarChar2, p_Default)
                .ExecuteAsync();
            // The NVarChar2 return is converted with AsNullableString.
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Extends the Getvaluemitarbeiter shape with p_Sprid. Both p_Sprid and p_Id use the
        /// overload with an extra argument, 3 and 14 respectively.
        /// </summary>
        public async Task<string> GetvaluemitarbeiterzeitenAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
        {
            OracleParameter lv_Result;
            await PackageCall("Getvaluemitarbeiterzeiten", context)
                .AddReturnParam(OracleDbType.NVarChar2, out lv_Result)
                .AddInParam("p_Id", OracleDbType.VarChar2, 14, p_Id)
                .AddInParam("p_Feld", OracleDbType.VarChar2, p_Feld)
                .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                .AddInParam("p_Default", OracleDbType.VarChar2, p_Default)
                .AddInParam("p_Sprid", OracleDbType.VarChar2, 3, p_Sprid)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Same parameter list as GetvaluemitarbeiterzeitenAsync but calls Getvalueteams, so
        /// identical arguments go to a different function.
        /// </summary>
        public async Task<string> GetvalueteamsAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Id, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
        {
            OracleParameter lv_Result;
            await PackageCall("Getvalueteams", context)
                .AddReturnParam(OracleDbType.NVarChar2, out lv_Result)
                .AddInParam("p_Id", OracleDbType.VarChar2, 14, p_Id)
                .AddInParam("p_Feld", OracleDbType.VarChar2, p_Feld)
                .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                .AddInParam("p_Default", OracleDbType.VarChar2, p_Default)
                .AddInParam("p_Sprid", OracleDbType.VarChar2, 3, p_Sprid)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Sends start and end times as decimals plus a nullable p_Fakturieren. Unlike
        /// StartmitarbzeitAsync, it takes no p_Commit, p_Aufbewid, p_Dauer, p_Prodid or p_Menge,
        /// and it calls the separate function Startmitarbeiterzeiten.
        /// </summary>
        public async Task<string> StartmitarbeiterzeitenAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Mitarbid, System.DateTime p_Datum, decimal p_Startzeit, decimal p_Endezeit, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, string p_Pspdetid, string p_Arbschid, System.Nullable<decimal> p_Fakturieren)
        {
            OracleParameter lv_Result;
            await PackageCall("Startmitarbeiterzeiten", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, p_Mitarbid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Endezeit", OracleDbType.Number, p_Endezeit)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.VarChar2, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Pspdetid", OracleDbType.VarChar2, p_Pspdetid)
                .AddInParam("p_Arbschid", OracleDbType.VarChar2, p_Arbschid)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .ExecuteAsync();
            // The VarChar2 result is returned without any check here, so interpreting it is up to
            // the caller.
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// The largest start variant, calling Startmitarbzeit. p_Commit here is a non-nullable
        /// decimal, so a value is always supplied, whereas p_Fakturieren, p_Dauer and p_Menge are
        /// decimal? and may be null.
        /// </summary>
        public async Task<string> StartmitarbzeitAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Mitarbid, System.DateTime p_Datum, decimal p_Startzeit, decimal p_Endezeit, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, string p_Pspdetid, string p_Arbschid, decimal p_Commit, System.Nullable<decimal> p_Fakturieren, string p_Aufbewid, System.Nullable<decimal> p_Dauer, string p_Prodid, System.Nullable<decimal> p_Menge)
        {
            OracleParameter lv_Result;
            await PackageCall("Startmitarbzeit", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, p_Mitarbid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Endezeit", OracleDbType.Number, p_Endezeit)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.VarChar2, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Pspdetid", OracleDbType.VarChar2, p_Pspdetid)
                .AddInParam("p_Arbschid", OracleDbType.VarChar2, p_Arbschid)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .AddInParam("p_Aufbewid", OracleDbType.VarChar2, p_Aufbewid)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Prodid", OracleDbType.VarChar2, p_Prodid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .ExecuteAsync();
            // As in StartmitarbeiterzeitenAsync, the string result is passed back unchanged apart
            // from the AsNullableString conversion.
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// The smallest stop call. It takes p_Mitarbzeitid rather than p_Mitarbid and sends only
        /// p_Firmaid, p_Endezeit and p_Bemerkung with it.
        /// </summary>
        public async Task<string> StopmitarbeiterzeitenAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Mitarbzeitid, decimal p_Endezeit, string p_Bemerkung)
        {
            OracleParameter lv_Result;
            await PackageCall("Stopmitarbeiterzeiten", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Mitarbzeitid", OracleDbType.VarChar2, p_Mitarbzeitid)
                .AddInParam("p_Endezeit", OracleDbType.Number, p_Endezeit)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// The extended stop call, against Stopmitarbzeit. It shares most fields with
        /// StartmitarbzeitAsync but takes p_Mitarbzeitid in place of p_Mitarbid and has no p_Datum
        /// or p_Dauer. p_Startzeit is optional here, while p_Endezeit and p_Commit must be given.
        /// </summary>
        public async Task<string> StopmitarbzeitAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Firmaid, string p_Mitarbzeitid, decimal p_Endezeit, string p_Bemerkung, decimal p_Commit, System.Nullable<decimal> p_Startzeit, System.Nullable<decimal> p_Fakturieren, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Pspdetid, string p_Arbschid, string p_Aufbewid, string p_Prodid, System.Nullable<decimal> p_Menge)
        {
            OracleParameter lv_Result;
            await PackageCall("Stopmitarbzeit", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar2, p_Firmaid)
                .AddInParam("p_Mitarbzeitid", OracleDbType.VarChar2, p_Mitarbzeitid)
                .AddInParam("p_Endezeit", OracleDbType.Number, p_Endezeit)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Fakturieren", OracleDbType.Number, p_Fakturieren)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.VarChar2, p_Aufid)
                .AddInParam("p_Pspdetid", OracleDbType.VarChar2, p_Pspdetid)
                .AddInParam("p_Arbschid", OracleDbType.VarChar2, p_Arbschid)
                .AddInParam("p_Aufbewid", OracleDbType.VarChar2, p_Aufbewid)
                .AddInParam("p_Prodid", OracleDbType.VarChar2, p_Prodid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .ExecuteAsync();
            // Returned as text, the same way as in StopmitarbeiterzeitenAsync.
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Update counterpart of Createmitarbzeiten2Async: the fields are the same except that
        /// p_Mitarbzeitid replaces p_Firmaid, and p_Pspdetid moves to the end of both the signature
        /// and the chain. Callers using positional arguments must note that p_Pspdetid comes last
        /// here.
        /// </summary>
        public async Task<string> UpdatemitarbzeitenAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Mitarbzeitid, string p_Mitarbid, System.DateTime p_Datum, decimal p_Zeit, decimal p_Dauer, string p_Mitarbzeitvgid, string p_Prjid, string p_Bemerkung, System.Nullable<int> p_Commit, string p_Pspdetid)
        {
            OracleParameter lv_Result;
            // p_Commit is int?, as in the Create methods, and goes to a Number parameter.
            await PackageCall("Updatemitarbzeiten", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Mitarbzeitid", OracleDbType.VarChar2, p_Mitarbzeitid)
                .AddInParam("p_Mitarbid", OracleDbType.VarChar2, p_Mitarbid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Zeit", OracleDbType.Number, p_Zeit)
                .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .AddInParam("p_Pspdetid", OracleDbType.VarChar2, p_Pspdetid)
                .ExecuteAsync();
            return lv_Result.AsNullableString();
        }
    
        /// <summary>
        /// Updates an entry through start and end times instead of p_Zeit and p_Dauer. It sends no
        /// p_Mitarbid and has no commit argument for the caller to set.
        /// </summary>
        public async Task<string> UpdatemitarbzeitmitstartendeAsync(Microsoft.EntityFrameworkCore.DbContext context, string p_Mitarbzeitid, System.DateTime p_Datum, decimal p_Startzeit, decimal p_Endezeit, string p_Mitarbzeitvgid, string p_Prjid, string p_Aufid, string p_Bemerkung, string p_Pspdetid)
        {
            OracleParameter lv_Result;
            await PackageCall("Updatemitarbzeitmitstartende", context)
                .AddReturnParam(OracleDbType.VarChar2, out lv_Result)
                .AddInParam("p_Mitarbzeitid", OracleDbType.VarChar2, p_Mitarbzeitid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit)
                .AddInParam("p_Endezeit", OracleDbType.Number, p_Endezeit)
                .AddInParam("p_Mitarbzeitvgid", OracleDbType.VarChar2, p_Mitarbzeitvgid)
                .AddInParam("p_Prjid", OracleDbType.VarChar2, p_Prjid)
                .AddInParam("p_Aufid", OracleDbType.VarChar2, p_Aufid)
                .AddInParam("p_Bemerkung", OracleDbType.NVarChar2, p_Bemerkung)
                .AddInParam("p_Pspdetid", OracleDbType.VarChar2, p_Pspdetid)
                .ExecuteAsync();
            // Like every method in this class, it returns the converted result without inspecting
            // it.
            return lv_Result.AsNullableString();
        }

    }
}
