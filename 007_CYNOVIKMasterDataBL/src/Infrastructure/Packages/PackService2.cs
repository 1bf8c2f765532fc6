/*
 * Exposes a set of database routines as async C# methods that all follow one pattern. Each public
 * method asks PackageCall for a new EfCoreOraclePackageCall bound to the name PackService2, the
 * routine name, the caller's DbContext and the user id the resolver gives for that context. It
 * then registers a return parameter if the routine yields a value, adds the in parameters and, for
 * the time-entry routines, an in/out p_Info. Finally it awaits ExecuteAsync and converts the
 * filled parameters into nullable .NET values. The injected resolver is the only state kept
 * between calls, and no method relies on another having run first.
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
    /// Every public method has the same shape, and the routine name and each parameter name are
    /// passed as literal strings. A rename on either side therefore compiles cleanly and only shows
    /// up when the call executes.
    /// </summary>
    public class PackService2 : IPackService2
    {
        /// <summary>
        /// Set once in the constructor and read on every call through PackageCall, so GetUserID is
        /// asked again for each invocation and nothing is cached in this class.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// The constructor does not check for null. A null resolver only fails later, when the
        /// first routine call reaches GetUserID in PackageCall.
        /// </summary>
        public PackService2(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Single factory for every call in this class. It creates a fresh EfCoreOraclePackageCall
        /// for each invocation, so parameters added by one method cannot carry over into another.
        /// It pairs the fixed name PackService2 with the routine name the caller passes, and
        /// resolves the user id against the same DbContext that will run the call.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // For example, Clear_IndicatorsAsync ends up with a call named Clear_Indicators on the
            // caller's context, tagged with whatever GetUserID(context) returns at that moment.
            return new EfCoreOraclePackageCall("PackService2", name, context, _CurrentUserResolverService.GetUserID(context));
        }

        /// <summary>
        /// Sends a date, a decimal day count and p_Firmaid to Add_Working_Days and returns its Date
        /// result as DateTime?. This method does no validation: a negative or fractional
        /// p_Daystoadd is passed on unchanged as an Oracle Number.
        /// </summary>
        public async Task<DateTime?> Add_Working_DaysAsync(DbContext context, DateTime p_Datefrom, decimal p_Daystoadd, string p_Firmaid)
        {
            // Declared without a value because AddReturnParam hands the parameter object back
            // through out. Its value is only meaningful after the awaited ExecuteAsync has filled
            // it.
            OracleParameter oracleParameter;
            // The return parameter is registered before the in parameters, the same order used by
            // every method here that returns a value. The in parameters then follow the order of
            // the method's own arguments.
            await PackageCall("Add_Working_Days", context) 
                          .AddReturnParam(OracleDbType.Date, out oracleParameter) 
                          .AddInParam("p_Datefrom", OracleDbType.Date, p_Datefrom) 
                          .AddInParam("p_Daystoadd", OracleDbType.Number, p_Daystoadd) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .ExecuteAsync(); 
            // AsNullableDateTime converts the filled return parameter into the method's result.
            // The nullable type lets the result be null instead of a made-up date.
            return oracleParameter.AsNullableDateTime();
        }

        /// <summary>
        /// Procedure-style call with no return parameter, so the Task completes without a value
        /// once ExecuteAsync finishes. p_Maxabweichung is sent as OracleDbType.Float, unlike the
        /// other decimals here, which go as Number. p_Benids is the only string in this method sent
        /// as NVarChar.
        /// </summary>
        public async Task Calculate_IndicatorsAsync(DbContext context, string p_Tckid, decimal p_Maxabweichung, string p_Benids)
        {
            await PackageCall("Calculate_Indicators", context) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Maxabweichung", OracleDbType.Float, p_Maxabweichung) 
                          .AddInParam("p_Benids", OracleDbType.NVarChar, p_Benids) 
                          .ExecuteAsync(); 
        }

        /// <summary>
        /// p_Mitarb is bound with an explicit size of 14, while most string parameters in this
        /// class carry no size. p_Startzeit and p_Endzeit are decimals sent as Number, and the
        /// Number result comes back through AsNullableDecimal.
        /// </summary>
        public async Task<decimal?> CheckmitarbzeitueberschnAsync(DbContext context, string p_Mitarb, DateTime p_Datum, decimal p_Startzeit, decimal p_Endzeit)
        {
            OracleParameter oracleParameter;
            await PackageCall("Checkmitarbzeitueberschn", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Mitarb", OracleDbType.VarChar, 14, p_Mitarb) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInParam("p_Endzeit", OracleDbType.Number, p_Endzeit) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// Same parameter list, types and size as CheckmitarbzeitueberschnAsync, but aimed at
        /// Checkueberschneidungen. The two differ only in the routine name string, so a change to
        /// one method's parameters has to be copied to the other by hand.
        /// </summary>
        public async Task<decimal?> CheckueberschneidungenAsync(DbContext context, string p_Mitarb, DateTime p_Datum, decimal p_Startzeit, decimal p_Endzeit)
        {
            OracleParameter oracleParameter;
            await PackageCall("Checkueberschneidungen", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Mitarb", OracleDbType.VarChar, 14, p_Mitarb) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInParam("p_Endzeit", OracleDbType.Number, p_Endzeit) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// Sends only p_Tckid and registers no return value. Calculate_IndicatorsAsync takes the
        /// same p_Tckid plus two more inputs. Nothing in this class enforces an order between the
        /// two calls; the caller must do that.
        /// </summary>
        public async Task Clear_IndicatorsAsync(DbContext context, string p_Tckid)
        {
            await PackageCall("Clear_Indicators", context) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .ExecuteAsync(); 
        }

        /// <summary>
        /// The Number result is read as int? through AsNullableInt. p_Datefrom and p_Dateuntil are
        /// forwarded as given, with no check that the first comes before the second.
        /// </summary>
        public async Task<int?> Count_Working_Days_BetweenAsync(DbContext context, DateTime p_Datefrom, DateTime p_Dateuntil, string p_Firmaid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Count_Working_Days_Between", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Datefrom", OracleDbType.Date, p_Datefrom) 
                          .AddInParam("p_Dateuntil", OracleDbType.Date, p_Dateuntil) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .ExecuteAsync(); 
            // Whether a fractional Number survives as an int is decided inside AsNullableInt, not
            // in this method.
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Four VarChar inputs and a Number result returned as decimal?. CreateticketmessageAsync
        /// below differs only in the routine name and in taking p_Tckid where this method takes
        /// p_Aktid.
        /// </summary>
        public async Task<decimal?> CreateaktivitaetmessageAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Benid, string p_Bengrpid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Createaktivitaetmessage", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, p_Aktid) 
                          .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid) 
                          .AddInParam("p_Bengrpid", OracleDbType.VarChar, p_Bengrpid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// Same layout as CreateaktivitaetmessageAsync with p_Tckid in the second position. None of
        /// the four strings has a size set.
        /// </summary>
        public async Task<decimal?> CreateticketmessageAsync(DbContext context, string p_Firmaid, string p_Tckid, string p_Benid, string p_Bengrpid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Createticketmessage", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid) 
                          .AddInParam("p_Bengrpid", OracleDbType.VarChar, p_Bengrpid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// Both p_Mitarb and p_Aktid carry size 14 here. p_Aktid has the same size in
        /// GetaktzeitueberschnAsync but none in CreateaktivitaetmessageAsync or GetsmfakartidAsync.
        /// Check the size when copying a parameter line between methods.
        /// </summary>
        public async Task<decimal?> GetaktmitarbzeitenueberschnAsync(DbContext context, string p_Mitarb, DateTime p_Datum, string p_Aktid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getaktmitarbzeitenueberschn", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Mitarb", OracleDbType.VarChar, 14, p_Mitarb) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, 14, p_Aktid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// One of two methods that register a VarChar return parameter. The employee parameter is
        /// named p_Mitarbid here, not p_Mitarb as in the overlap checks, and it has no size.
        /// </summary>
        public async Task<string> GetaktzeitAsync(DbContext context, string p_Mitarbid, DateTime p_Datum, string p_Smfakartid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getaktzeit", context) 
                          .AddReturnParam(OracleDbType.VarChar, out oracleParameter) 
                          .AddInParam("p_Mitarbid", OracleDbType.VarChar, p_Mitarbid) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Smfakartid", OracleDbType.VarChar, p_Smfakartid) 
                          .ExecuteAsync(); 
            // AsNullableString converts the return value, so the caller gets a string that may be
            // null and must handle that.
            return oracleParameter.AsNullableString();
        }

        /// <summary>
        /// Takes a single p_Aktid of size 14 and returns the Number result as decimal?.
        /// </summary>
        public async Task<decimal?> GetaktzeitueberschnAsync(DbContext context, string p_Aktid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getaktzeitueberschn", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, 14, p_Aktid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// GetdauerAsync, GetstartzeitAsync and GetstopzeitAsync share one signature: a VarChar
        /// p_Aktzeitzeitraum plus an int p_Zeitraum sent as Number, returning int?. Only the
        /// routine name string tells them apart.
        /// </summary>
        public async Task<int?> GetdauerAsync(DbContext context, string p_Aktzeitzeitraum, int p_Zeitraum)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getdauer", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Aktzeitzeitraum", OracleDbType.VarChar, p_Aktzeitzeitraum) 
                          .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// p_Include_Tolerenz is an int sent as Number, and what its values mean is left to
        /// Getdauerrounded. The result is read as decimal?, so any fraction is kept.
        /// </summary>
        public async Task<decimal?> GetdauerroundedAsync(DbContext context, string p_Smfakartid, decimal p_Dauer, int p_Include_Tolerenz)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getdauerrounded", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Smfakartid", OracleDbType.VarChar, p_Smfakartid) 
                          .AddInParam("p_Dauer", OracleDbType.Number, p_Dauer) 
                          .AddInParam("p_Include_Tolerenz", OracleDbType.Number, p_Include_Tolerenz) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// Second method with a VarChar return. Both p_Aktid and p_Smfakartid are sent without a
        /// size, and the result comes back through AsNullableString.
        /// </summary>
        public async Task<string> GetsmfakartidAsync(DbContext context, string p_Aktid, string p_Smfakartid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getsmfakartid", context) 
                          .AddReturnParam(OracleDbType.VarChar, out oracleParameter) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, p_Aktid) 
                          .AddInParam("p_Smfakartid", OracleDbType.VarChar, p_Smfakartid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableString();
        }

        /// <summary>
        /// Unlike GetdauerAsync, p_Zeitraum here is a string bound as NVarChar. p_Pos is a decimal
        /// sent as Number, and the result is read as int?.
        /// </summary>
        public async Task<int?> GetstartposAsync(DbContext context, string p_Zeitraum, decimal p_Pos)
        {
            OracleParameter oracleParameter;
            // Same return-first order as the other methods. The string is bound as NVarChar, not
            // VarChar.
            await PackageCall("Getstartpos", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Zeitraum", OracleDbType.NVarChar, p_Zeitraum) 
                          .AddInParam("p_Pos", OracleDbType.Number, p_Pos) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Same parameters and conversions as GetdauerAsync; only the routine name Getstartzeit
        /// differs.
        /// </summary>
        public async Task<int?> GetstartzeitAsync(DbContext context, string p_Aktzeitzeitraum, int p_Zeitraum)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getstartzeit", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Aktzeitzeitraum", OracleDbType.VarChar, p_Aktzeitzeitraum) 
                          .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Same parameters and conversions as GetdauerAsync, aimed at Getstopzeit.
        /// </summary>
        public async Task<int?> GetstopzeitAsync(DbContext context, string p_Aktzeitzeitraum, int p_Zeitraum)
        {
            OracleParameter oracleParameter;
            await PackageCall("Getstopzeit", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Aktzeitzeitraum", OracleDbType.VarChar, p_Aktzeitzeitraum) 
                          .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// p_Tckdokzeit is a decimal sent as Number next to two VarChar ids. The Number result is
        /// returned as decimal?.
        /// </summary>
        public async Task<decimal?> Get_Tck_CrtAsync(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Tck_Crt", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Dokid", OracleDbType.VarChar, p_Dokid) 
                          .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableDecimal();
        }

        /// <summary>
        /// p_Sfrom and p_Suntil are ints sent as Number together with one date. They are forwarded
        /// without checking that p_Sfrom is below p_Suntil.
        /// </summary>
        public async Task<int?> Get_Working_SecondsAsync(DbContext context, DateTime p_Date, int p_Sfrom, int p_Suntil, string p_Firmaid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Working_Seconds", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Date", OracleDbType.Date, p_Date) 
                          .AddInParam("p_Sfrom", OracleDbType.Number, p_Sfrom) 
                          .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Like Get_Working_SecondsAsync but with a date range. Both dates come before the two int
        /// bounds, which matches the order of the method's arguments.
        /// </summary>
        public async Task<int?> Get_Working_Seconds_BetweenAsync(DbContext context, DateTime p_Dfrom, DateTime p_Duntil, int p_Sfrom, int p_Suntil, string p_Firmaid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Working_Seconds_Between", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Dfrom", OracleDbType.Date, p_Dfrom) 
                          .AddInParam("p_Duntil", OracleDbType.Date, p_Duntil) 
                          .AddInParam("p_Sfrom", OracleDbType.Number, p_Sfrom) 
                          .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Here p_Firmaid and p_Tckid come first, then the same date and second inputs as
        /// Get_Working_Seconds_BetweenAsync. In the non-Sla method p_Firmaid is last, so match
        /// arguments by name when editing either one.
        /// </summary>
        public async Task<int?> Get_Working_Sec_Between_SlaAsync(DbContext context, string p_Firmaid, string p_Tckid, DateTime p_Dfrom, DateTime p_Duntil, int p_Sfrom, int p_Suntil)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Working_Sec_Between_Sla", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Dfrom", OracleDbType.Date, p_Dfrom) 
                          .AddInParam("p_Duntil", OracleDbType.Date, p_Duntil) 
                          .AddInParam("p_Sfrom", OracleDbType.Number, p_Sfrom) 
                          .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Takes only ints plus p_Firmaid, with no date. p_Period is one more Number input, and the
        /// result is read as int?.
        /// </summary>
        public async Task<int?> Get_Working_Sec_In_PeriodAsync(DbContext context, int p_Sfrom, int p_Suntil, int p_Period, string p_Firmaid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Working_Sec_In_Period", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Sfrom", OracleDbType.Number, p_Sfrom) 
                          .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil) 
                          .AddInParam("p_Period", OracleDbType.Number, p_Period) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Sla form of Get_Working_Sec_In_PeriodAsync. It adds p_Tckid and a date, and moves
        /// p_Firmaid to the front, so the parameter order differs from the non-Sla method.
        /// </summary>
        public async Task<int?> Get_Working_Sec_In_Period_SlaAsync(DbContext context, string p_Firmaid, string p_Tckid, DateTime p_Date, int p_Sfrom, int p_Suntil, int p_Period)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Working_Sec_In_Period_Sla", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Date", OracleDbType.Date, p_Date) 
                          .AddInParam("p_Sfrom", OracleDbType.Number, p_Sfrom) 
                          .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil) 
                          .AddInParam("p_Period", OracleDbType.Number, p_Period) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// Sla form of Get_Working_SecondsAsync. The order is p_Firmaid, p_Tckid, date, then the
        /// two int bounds.
        /// </summary>
        public async Task<int?> Get_Working_Sec_SlaAsync(DbContext context, string p_Firmaid, string p_Tckid, DateTime p_Date, int p_Sfrom, int p_Suntil)
        {
            OracleParameter oracleParameter;
            await PackageCall("Get_Working_Sec_Sla", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Date", OracleDbType.Date, p_Date) 
                          .AddInParam("p_Sfrom", OracleDbType.Number, p_Sfrom) 
                          .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableInt();
        }

        /// <summary>
        /// The routine's result is registered as Char, not Number, and AsNullableBool turns it into
        /// bool?. How characters map to true or false is decided inside AsNullableBool, not in this
        /// method.
        /// </summary>
        public async Task<bool?> Is_Working_DayAsync(DbContext context, DateTime p_Date, string p_Firmaid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Is_Working_Day", context) 
                          .AddReturnParam(OracleDbType.Char, out oracleParameter) 
                          .AddInParam("p_Date", OracleDbType.Date, p_Date) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .ExecuteAsync(); 
            // A null return gives a null bool here. Callers that test only for true or false must
            // decide how to treat null.
            return oracleParameter.AsNullableBool();
        }

        /// <summary>
        /// Same shape as Is_Working_DayAsync: a Char return converted by AsNullableBool, with two
        /// VarChar ids as input.
        /// </summary>
        public async Task<bool?> Kennzahlenberechnen_McbcAsync(DbContext context, string p_Tckid, string p_Dokid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Kennzahlenberechnen_Mcbc", context) 
                          .AddReturnParam(OracleDbType.Char, out oracleParameter) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Dokid", OracleDbType.VarChar, p_Dokid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableBool();
        }

        /// <summary>
        /// Identical to Kennzahlenberechnen_McbcAsync except for the routine name string.
        /// </summary>
        public async Task<bool?> Kennzahlenberechnen_MdbcAsync(DbContext context, string p_Tckid, string p_Dokid)
        {
            OracleParameter oracleParameter;
            await PackageCall("Kennzahlenberechnen_Mdbc", context) 
                          .AddReturnParam(OracleDbType.Char, out oracleParameter) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, p_Tckid) 
                          .AddInParam("p_Dokid", OracleDbType.VarChar, p_Dokid) 
                          .ExecuteAsync(); 
            return oracleParameter.AsNullableBool();
        }

        /// <summary>
        /// Start routine for a time entry. It registers a Number return, five in parameters, an
        /// in/out p_Info as NVarChar and p_Commit. p_Commit is a nullable int passed straight to
        /// AddInParam, so what null means is left to the routine.
        /// </summary>
        public async Task<(decimal? druck, string? info)> StartaktzeitAsync(DbContext context, string p_Firmaid, string p_Aktid, string p_Mitarbid, DateTime p_Datum, decimal p_Startzeit, string p_Info, int? p_Commit)
        {
            OracleParameter oracleParameter;
            // Second out handle, for p_Info. The tuple's info element is read from this handle
            // after execution, not taken from the p_Info the caller passed in.
            OracleParameter oracleParameter1;
            // p_Info is added between p_Startzeit and p_Commit. Every Start, Stop and Update
            // method in this class uses this position for it.
            await PackageCall("Startaktzeit", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, p_Aktid) 
                          .AddInParam("p_Mitarbid", OracleDbType.VarChar, p_Mitarbid) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .ExecuteAsync(); 
            // druck comes from the return parameter and info from the in/out p_Info. Both are read
            // only after ExecuteAsync has completed.
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Calls Startaktzeit1 with exactly the parameters of StartaktzeitAsync; only the routine
        /// name string differs.
        /// </summary>
        public async Task<(decimal? druck, string? info)> Startaktzeit11Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Mitarbid, DateTime p_Datum, decimal p_Startzeit, string p_Info, int? p_Commit)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Startaktzeit1", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, p_Aktid) 
                          .AddInParam("p_Mitarbid", OracleDbType.VarChar, p_Mitarbid) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Also calls Startaktzeit1, but adds p_Smfakartid after p_Commit. The 11 and 12 methods
        /// therefore reach the same routine name with eight or nine parameters.
        /// </summary>
        public async Task<(decimal? druck, string? info)> Startaktzeit12Async(DbContext context, string p_Firmaid, string p_Aktid, string p_Mitarbid, DateTime p_Datum, decimal p_Startzeit, string p_Info, int? p_Commit, string p_Smfakartid)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            // The routine name matches Startaktzeit11Async. The extra p_Smfakartid line further
            // down is the only difference between the two calls.
            await PackageCall("Startaktzeit1", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktid", OracleDbType.VarChar, p_Aktid) 
                          .AddInParam("p_Mitarbid", OracleDbType.VarChar, p_Mitarbid) 
                          .AddInParam("p_Datum", OracleDbType.Date, p_Datum) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .AddInParam("p_Smfakartid", OracleDbType.VarChar, p_Smfakartid) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Stop routine for an existing time entry, identified by p_Aktzeitid rather than by
        /// activity and employee. It returns the same druck and info tuple as the start methods.
        /// </summary>
        public async Task<(decimal? druck, string? info)> StopaktzeitAsync(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Stopzeit, string p_Info, int? p_Commit)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Stopaktzeit", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktzeitid", OracleDbType.VarChar, p_Aktzeitid) 
                          .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Calls Stopaktzeit1 with the same parameters as StopaktzeitAsync.
        /// </summary>
        public async Task<(decimal? druck, string? info)> Stopaktzeit11Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Stopzeit, string p_Info, int? p_Commit)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Stopaktzeit1", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktzeitid", OracleDbType.VarChar, p_Aktzeitid) 
                          .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Calls Stopaktzeit1 and adds p_Smfakartid as the last in parameter, mirroring
        /// Startaktzeit12Async.
        /// </summary>
        public async Task<(decimal? druck, string? info)> Stopaktzeit12Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Stopzeit, string p_Info, int? p_Commit, string p_Smfakartid)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Stopaktzeit1", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktzeitid", OracleDbType.VarChar, p_Aktzeitid) 
                          .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .AddInParam("p_Smfakartid", OracleDbType.VarChar, p_Smfakartid) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Sends both p_Startzeit and p_Stopzeit for one p_Aktzeitid, with the same p_Info and
        /// p_Commit handling as the start and stop methods.
        /// </summary>
        public async Task<(decimal? druck, string? info)> UpdateaktzeitAsync(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Startzeit, decimal p_Stopzeit, string p_Info, int? p_Commit)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Updateaktzeit", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktzeitid", OracleDbType.VarChar, p_Aktzeitid) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Calls Updateaktzeit1 and adds a decimal p_Zeitraum before p_Info. UpdateaktzeitAsync has
        /// no such parameter.
        /// </summary>
        public async Task<(decimal? druck, string? info)> Updateaktzeit11Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Zeitraum, string p_Info, int? p_Commit)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Updateaktzeit1", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktzeitid", OracleDbType.VarChar, p_Aktzeitid) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit) 
                          .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Same as Updateaktzeit11Async, also calling Updateaktzeit1, with p_Smfakartid added after
        /// p_Commit. That makes nine parameters where the 11 method sends eight.
        /// </summary>
        public async Task<(decimal? druck, string? info)> Updateaktzeit12Async(DbContext context, string p_Firmaid, string p_Aktzeitid, decimal p_Startzeit, decimal p_Stopzeit, decimal p_Zeitraum, string p_Info, int? p_Commit, string p_Smfakartid)
        {
            OracleParameter oracleParameter;
            OracleParameter oracleParameter1;
            await PackageCall("Updateaktzeit1", context) 
                          .AddReturnParam(OracleDbType.Number, out oracleParameter) 
                          .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid) 
                          .AddInParam("p_Aktzeitid", OracleDbType.VarChar, p_Aktzeitid) 
                          .AddInParam("p_Startzeit", OracleDbType.Number, p_Startzeit) 
                          .AddInParam("p_Stopzeit", OracleDbType.Number, p_Stopzeit) 
                          .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum) 
                          .AddInOutParam("p_Info", OracleDbType.NVarChar, p_Info, out oracleParameter1) 
                          .AddInParam("p_Commit", OracleDbType.Number, p_Commit) 
                          .AddInParam("p_Smfakartid", OracleDbType.VarChar, p_Smfakartid) 
                          .ExecuteAsync(); 
            return (oracleParameter.AsNullableDecimal(), oracleParameter1.AsNullableString());
        }

        /// <summary>
        /// Procedure-style call that sends only p_Tckid, with size 14. Clear_IndicatorsAsync sends
        /// its p_Tckid without a size.
        /// </summary>
        public async Task UpdatetckletzteaktionAsync(DbContext context, string p_Tckid)
        {
            await PackageCall("Updatetckletzteaktion", context) 
                          .AddInParam("p_Tckid", OracleDbType.VarChar, 14, p_Tckid) 
                          .ExecuteAsync(); 
        }

    }
}
