/*
 * Wraps the routines of one Oracle package as typed async C# methods that each run on a DbContext
 * the caller supplies. Every public method starts with PackageCall, which creates a new
 * EfCoreOraclePackageCall carrying the fixed package name "PackService3", the routine name and a
 * user id resolved from that same context. The method then chains its parameter bindings and
 * awaits ExecuteAsync. A method with a result registers a return parameter or out parameters
 * through out arguments, and converts them with the AsNullable helpers only after execution has
 * finished. Several routine names are wrapped twice, with suffixes 1 and 2, under different
 * parameter lists, and the injected user resolver is the only state kept between calls.
 */
using System;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

/// <summary>
/// Each public method maps to exactly one package routine and keeps no per-call state in fields, so
/// one instance can serve calls on different DbContext objects one after another.
/// </summary>
public class PackService3 : IPackService3 {
        /// <summary>
        /// Used only inside PackageCall to get the user id that travels with every routine call; it
        /// is set once in the constructor and shared by all calls on this instance.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Stores the injected resolver without checking it, so a null resolver is not noticed
        /// here; it fails at the first PackageCall, when GetUserID is invoked on it.
        /// </summary>
        public PackService3(ICurrentUserResolverService currentUserResolverService) {
            this._CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds a fresh call object for each invocation, so bindings from one routine never leak
        /// into the next. The user id is resolved from the same context the routine will run on,
        /// once per call. Example: CheckcallzustandAsync(ctx, "ABC") leads to new
        /// EfCoreOraclePackageCall("PackService3", "Checkcallzustand", ctx, GetUserID(ctx)), and
        /// then "ABC" is bound as a Char of length 3. Overloads with suffixes 1 and 2 pass the same
        /// routine name here and differ only in the bindings they add afterwards.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context) {
            return new EfCoreOraclePackageCall("PackService3", name, context, this._CurrentUserResolverService.GetUserID(context));
        }

        /// <summary>
        /// Binds three VarChar inputs and awaits execution with no result. The method has no
        /// try/catch, so any failure from ExecuteAsync reaches the caller unchanged.
        /// </summary>
        public async Task AddtoprotokollAsync(DbContext context, string p_Text, string p_Firmaid, string p_Protbefehl) {
            await this.PackageCall("Addtoprotokoll", context)
            .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
            .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
            .AddInParam("p_Protbefehl", OracleDbType.VarChar, p_Protbefehl)
            .ExecuteAsync();
        }
        /// <summary>
        /// This is the only binding in the class with an explicit length: p_Firmaid goes in as Char
        /// of length 3. Every other p_Firmaid binding is a Char with no length given.
        /// </summary>
        public async Task CheckcallzustandAsync(DbContext context, string p_Firmaid) {
            await this.PackageCall("Checkcallzustand", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .ExecuteAsync();
        }
        /// <summary>
        /// Registers a Number return parameter ahead of the four Char inputs, runs the routine, and
        /// hands the return value back as decimal?.
        /// </summary>
        public async Task<decimal?> Create_Int_Best_MessageAsync(DbContext context, string p_Firmaid, string p_Bestid, string p_Benid, string p_Bengrpid)
        {
            // The out argument of AddReturnParam replaces this instance. It is read only after
            // ExecuteAsync has been awaited, when the routine's result is available.
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Create_Int_Best_Message", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Bestid", OracleDbType.Char, p_Bestid)
            .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
            .AddInParam("p_Bengrpid", OracleDbType.Char, p_Bengrpid)
            .ExecuteAsync();
            // Reading the return value before the await above would not see the routine's result,
            // so the conversion must stay after execution.
            return parReturn.AsNullableDecimal();
        }
        /// <summary>
        /// This variant passes p_Tckid and p_Aktid in addition to the shared inputs. p_Datum is a
        /// string bound as Char, so the caller is responsible for its text format. p_Zaehlerstand
        /// is a C# decimal bound as Float. The Char return value comes back as a string.
        /// </summary>
        public async Task<string> Create_Zaehlerstaende1Async(DbContext context, string p_Firmaid, string p_Snzaehlid, string p_Datum, int p_Typ, decimal p_Zaehlerstand, int p_Ungueltig, int p_Fehlerhaft, string p_Bemerkung, string p_Tckid, string p_Aktid, int? p_Commit)
        {
            var parReturn = new OracleParameter();
            
            // The routine name is the same as in Create_Zaehlerstaende2Async. Only the set of
            // bound parameters tells the two calls apart.
            await this.PackageCall("Create_Zaehlerstaende", context)
            .AddReturnParam(OracleDbType.Char, out parReturn)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Snzaehlid", OracleDbType.Char, p_Snzaehlid)
            .AddInParam("p_Datum", OracleDbType.Char, p_Datum)
            .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
            .AddInParam("p_Zaehlerstand", OracleDbType.Float, p_Zaehlerstand)
            .AddInParam("p_Ungueltig", OracleDbType.Number, p_Ungueltig)
            .AddInParam("p_Fehlerhaft", OracleDbType.Number, p_Fehlerhaft)
            .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Aktid", OracleDbType.Char, p_Aktid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            // The Char return is converted with AsNullableString, so the declared result is a
            // string rather than a fixed-length value.
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Same routine as Create_Zaehlerstaende1Async, with the same binding order and types, but
        /// without p_Tckid and p_Aktid. Here p_Bemerkung is followed directly by p_Commit.
        /// </summary>
        public async Task<string> Create_Zaehlerstaende2Async(DbContext context, string p_Firmaid, string p_Snzaehlid, string p_Datum, int p_Typ, decimal p_Zaehlerstand, int p_Ungueltig, int p_Fehlerhaft, string p_Bemerkung, int? p_Commit)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Create_Zaehlerstaende", context)
            .AddReturnParam(OracleDbType.Char, out parReturn)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Snzaehlid", OracleDbType.Char, p_Snzaehlid)
            .AddInParam("p_Datum", OracleDbType.Char, p_Datum)
            .AddInParam("p_Typ", OracleDbType.Number, p_Typ)
            .AddInParam("p_Zaehlerstand", OracleDbType.Float, p_Zaehlerstand)
            .AddInParam("p_Ungueltig", OracleDbType.Number, p_Ungueltig)
            .AddInParam("p_Fehlerhaft", OracleDbType.Number, p_Fehlerhaft)
            .AddInParam("p_Bemerkung", OracleDbType.VarChar, p_Bemerkung)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Binds only the nullable p_Commit and runs the routine with no result.
        /// </summary>
        public async Task Dok_Updatenichtzufakt_AsyncAsync(DbContext context, int? p_Commit)
        {
            await this.PackageCall("Dok_Updatenichtzufakt_Async", context)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Binds the two DateTime bounds as Date together with two integer flags, and returns the
        /// Number result as decimal?. Gettimetoignore_CrtAsync and Gettimetoignore_CstAsync have
        /// the same signature and binding order and differ only in the routine name.
        /// </summary>
        public async Task<decimal?> Gettimetoignore_CdtAsync(DbContext context, string p_Tckid, DateTime p_Datefrom, DateTime p_Dateuntil, int p_Suntil, int p_Laststateflag, string p_Firmaid)
        {
            var parReturn = new OracleParameter();
            
            // The return parameter is registered first, followed by the inputs in the order
            // p_Tckid, p_Datefrom, p_Dateuntil, p_Suntil, p_Laststateflag, p_Firmaid.
            await this.PackageCall("Gettimetoignore_Cdt", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Datefrom", OracleDbType.Date, p_Datefrom)
            .AddInParam("p_Dateuntil", OracleDbType.Date, p_Dateuntil)
            .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil)
            .AddInParam("p_Laststateflag", OracleDbType.Number, p_Laststateflag)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
            return parReturn.AsNullableDecimal();
        }
        /// <summary>
        /// Same parameter shape as Gettimetoignore_CdtAsync, but it calls Gettimetoignore_Crt.
        /// </summary>
        public async Task<decimal?> Gettimetoignore_CrtAsync(DbContext context, string p_Tckid, DateTime p_Datefrom, DateTime p_Dateuntil, int p_Suntil, int p_Laststateflag, string p_Firmaid)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Gettimetoignore_Crt", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Datefrom", OracleDbType.Date, p_Datefrom)
            .AddInParam("p_Dateuntil", OracleDbType.Date, p_Dateuntil)
            .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil)
            .AddInParam("p_Laststateflag", OracleDbType.Number, p_Laststateflag)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
            return parReturn.AsNullableDecimal();
        }
        /// <summary>
        /// Same parameter shape as Gettimetoignore_CdtAsync, but it calls Gettimetoignore_Cst.
        /// </summary>
        public async Task<decimal?> Gettimetoignore_CstAsync(DbContext context, string p_Tckid, DateTime p_Datefrom, DateTime p_Dateuntil, int p_Suntil, int p_Laststateflag, string p_Firmaid)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Gettimetoignore_Cst", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Datefrom", OracleDbType.Date, p_Datefrom)
            .AddInParam("p_Dateuntil", OracleDbType.Date, p_Dateuntil)
            .AddInParam("p_Suntil", OracleDbType.Number, p_Suntil)
            .AddInParam("p_Laststateflag", OracleDbType.Number, p_Laststateflag)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
            return parReturn.AsNullableDecimal();
        }
        /// <summary>
        /// The date range is bound as Date values from DateTime arguments.
        /// Get_Counter_ConsumptionAsync below takes its dates as strings instead.
        /// </summary>
        public async Task<decimal?> GettotunitconsumptionAsync(DbContext context, string p_Snid, DateTime p_From_Date, DateTime p_Until_Date)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Gettotunitconsumption", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_From_Date", OracleDbType.Date, p_From_Date)
            .AddInParam("p_Until_Date", OracleDbType.Date, p_Until_Date)
            .ExecuteAsync();
            return parReturn.AsNullableDecimal();
        }
        /// <summary>
        /// Sends three Char inputs and reads five out parameters, returned as a tuple. The tuple
        /// names do not follow the out parameter names: result is p_Consumption, negresult is
        /// p_First_Lecture, difresult is p_Last_Lecture, minres is p_First_Lecture_Date and maxres
        /// is p_Last_Lecture_Date. The date bounds are strings bound as Char, not DateTime values.
        /// </summary>
        public async Task<(double? result, double? negresult, double? difresult, string minres, string maxres)> Get_Counter_ConsumptionAsync(DbContext context, string p_Snzaehlid, string p_From_Date, string p_Until_Date)
        {
            // One holder per out parameter. The builder assigns each through its out argument, and
            // the values are read only after the await.
            var parp_Consumption = new OracleParameter();
            var parp_First_Lecture = new OracleParameter();
            var parp_Last_Lecture = new OracleParameter();
            var parp_First_Lecture_Date = new OracleParameter();
            var parp_Last_Lecture_Date = new OracleParameter();
            
            await this.PackageCall("Get_Counter_Consumption", context)
            .AddInParam("p_Snzaehlid", OracleDbType.Char, p_Snzaehlid)
            .AddInParam("p_From_Date", OracleDbType.Char, p_From_Date)
            .AddInParam("p_Until_Date", OracleDbType.Char, p_Until_Date)
            .AddOutParam("p_Consumption", OracleDbType.Number, out parp_Consumption)
            .AddOutParam("p_First_Lecture", OracleDbType.Number, out parp_First_Lecture)
            .AddOutParam("p_Last_Lecture", OracleDbType.Number, out parp_Last_Lecture)
            .AddOutParam("p_First_Lecture_Date", OracleDbType.Char, out parp_First_Lecture_Date)
            .AddOutParam("p_Last_Lecture_Date", OracleDbType.Char, out parp_Last_Lecture_Date)
            .ExecuteAsync();
            // The three numbers are converted to double?, unlike the decimal? used elsewhere in
            // this class. The two date outputs stay as strings because they were registered as
            // Char.
            return (parp_Consumption.AsNullableDouble(), parp_First_Lecture.AsNullableDouble(), parp_Last_Lecture.AsNullableDouble(), parp_First_Lecture_Date.AsNullableString(), parp_Last_Lecture_Date.AsNullableString());
        }
        /// <summary>
        /// Binds five Char inputs including p_Firmaid, and reads the Number outputs p_Kmanzahl and
        /// p_Fahrtzeit into result1 and result2, in that order.
        /// </summary>
        public async Task<(decimal? result1, decimal? result2)> Get_Einsatzpauschale1Async(DbContext context, string p_Firmaid, string p_Kunid, string p_Kzusadrid, string p_Mitarbid, string p_Aktartid)
        {
            var parp_Kmanzahl = new OracleParameter();
            var parp_Fahrtzeit = new OracleParameter();
            
            // All inputs are bound before the two outputs here, unlike Get_Einsatzpauschale2Async,
            // which mixes them.
            await this.PackageCall("Get_Einsatzpauschale", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
            .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
            .AddInParam("p_Aktartid", OracleDbType.Char, p_Aktartid)
            .AddOutParam("p_Kmanzahl", OracleDbType.Number, out parp_Kmanzahl)
            .AddOutParam("p_Fahrtzeit", OracleDbType.Number, out parp_Fahrtzeit)
            .ExecuteAsync();
            return (parp_Kmanzahl.AsNullableDecimal(), parp_Fahrtzeit.AsNullableDecimal());
        }
        /// <summary>
        /// Calls the same routine as Get_Einsatzpauschale1Async, but without p_Firmaid and with the
        /// output names p_Anzahl_Km and p_Zeit_Min. Those outputs fill result1 and result2 in that
        /// order.
        /// </summary>
        public async Task<(decimal? result1, decimal? result2)> Get_Einsatzpauschale2Async(DbContext context, string p_Kunid, string p_Mitarbid, string p_Aktartid, string p_Kzusadrid)
        {
            var parp_Anzahl_Km = new OracleParameter();
            var parp_Zeit_Min = new OracleParameter();
            
            // The binding order is p_Kunid, p_Mitarbid, p_Aktartid, then both outputs, then
            // p_Kzusadrid. p_Kzusadrid is the last C# argument and is also the last parameter
            // bound.
            await this.PackageCall("Get_Einsatzpauschale", context)
            .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
            .AddInParam("p_Mitarbid", OracleDbType.Char, p_Mitarbid)
            .AddInParam("p_Aktartid", OracleDbType.Char, p_Aktartid)
            .AddOutParam("p_Anzahl_Km", OracleDbType.Number, out parp_Anzahl_Km)
            .AddOutParam("p_Zeit_Min", OracleDbType.Number, out parp_Zeit_Min)
            .AddInParam("p_Kzusadrid", OracleDbType.Char, p_Kzusadrid)
            .ExecuteAsync();
            return (parp_Anzahl_Km.AsNullableDecimal(), parp_Zeit_Min.AsNullableDecimal());
        }
        /// <summary>
        /// Takes only p_Firmaid and returns the routine's Char result as a string.
        /// </summary>
        public async Task<string> Get_KladefartikeltypAsync(DbContext context, string p_Firmaid)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Get_Kladefartikeltyp", context)
            .AddReturnParam(OracleDbType.Char, out parReturn)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Binds p_Firmaid and p_Artid as Char and returns the Number result as decimal?.
        /// </summary>
        public async Task<decimal?> Get_SndetartikeltypAsync(DbContext context, string p_Firmaid, string p_Artid)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Get_Sndetartikeltyp", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .ExecuteAsync();
            return parReturn.AsNullableDecimal();
        }
        /// <summary>
        /// The return parameter is typed Date, so the result is converted with AsNullableDateTime
        /// to DateTime?.
        /// </summary>
        public async Task<DateTime?> Get_Ticket_Last_Activity_DateAsync(DbContext context, string p_Tckid)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Get_Ticket_Last_Activity_Date", context)
            .AddReturnParam(OracleDbType.Date, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .ExecuteAsync();
            return parReturn.AsNullableDateTime();
        }
        /// <summary>
        /// p_Maxabweichung is a C# decimal bound as Float. p_Benids is passed as one VarChar
        /// string, so any list it holds must already be combined by the caller. Nothing is
        /// returned.
        /// </summary>
        public async Task Kennzahlenberechnen_AcvAsync(DbContext context, string p_Tckid, string p_Dokid, string p_Firmaid, decimal p_Maxabweichung, string p_Benids)
        {
            await this.PackageCall("Kennzahlenberechnen_Acv", context)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Maxabweichung", OracleDbType.Float, p_Maxabweichung)
            .AddInParam("p_Benids", OracleDbType.VarChar, p_Benids)
            .ExecuteAsync();
        }
        /// <summary>
        /// Calls Kennzahlenberechnen_Acv_For_Sn with three inputs. The overload below adds
        /// p_Minmonths.
        /// </summary>
        public async Task Kennzahlenberechnen_Acv_For_Sn1Async(DbContext context, string p_Snid, decimal p_Maxabweichung, string p_Benids)
        {
            await this.PackageCall("Kennzahlenberechnen_Acv_For_Sn", context)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Maxabweichung", OracleDbType.Float, p_Maxabweichung)
            .AddInParam("p_Benids", OracleDbType.VarChar, p_Benids)
            .ExecuteAsync();
        }
        /// <summary>
        /// Same routine and order as Kennzahlenberechnen_Acv_For_Sn1Async, with p_Minmonths bound
        /// last as a Number.
        /// </summary>
        public async Task Kennzahlenberechnen_Acv_For_Sn2Async(DbContext context, string p_Snid, decimal p_Maxabweichung, string p_Benids, decimal p_Minmonths)
        {
            await this.PackageCall("Kennzahlenberechnen_Acv_For_Sn", context)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Maxabweichung", OracleDbType.Float, p_Maxabweichung)
            .AddInParam("p_Benids", OracleDbType.VarChar, p_Benids)
            .AddInParam("p_Minmonths", OracleDbType.Number, p_Minmonths)
            .ExecuteAsync();
        }
        /// <summary>
        /// Returns a tuple: Cst is filled from the routine's Number return value, and Mustrun from
        /// the Boolean out parameter p_Clear_Flag. The Cdt, Crt and Cst families of these methods
        /// share this shape. Each variant with suffix 2 adds p_Laststateflag.
        /// </summary>
        public async Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cdt1Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit)
        {
            var parReturn = new OracleParameter();
            // Registered with OracleDbType.Boolean and read with AsNullableBool, which is why
            // Mustrun is bool?.
            var parp_Clear_Flag = new OracleParameter();
            
            // The return parameter comes first, then three inputs, then the Boolean output.
            await this.PackageCall("Kennzahlenberechnen_Cdt", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
            .AddOutParam("p_Clear_Flag", OracleDbType.Boolean, out parp_Clear_Flag)
            .ExecuteAsync();
            return (parReturn.AsNullableDecimal(), parp_Clear_Flag.AsNullableBool());
        }
        /// <summary>
        /// Same as Kennzahlenberechnen_Cdt1Async plus the integer p_Laststateflag. That input is
        /// bound after the p_Clear_Flag output, not with the other inputs.
        /// </summary>
        public async Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cdt2Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit, int p_Laststateflag)
        {
            var parReturn = new OracleParameter();
            var parp_Clear_Flag = new OracleParameter();
            
            await this.PackageCall("Kennzahlenberechnen_Cdt", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
            .AddOutParam("p_Clear_Flag", OracleDbType.Boolean, out parp_Clear_Flag)
            .AddInParam("p_Laststateflag", OracleDbType.Number, p_Laststateflag)
            .ExecuteAsync();
            return (parReturn.AsNullableDecimal(), parp_Clear_Flag.AsNullableBool());
        }
        /// <summary>
        /// Same shape and binding order as Kennzahlenberechnen_Cdt1Async, but it calls
        /// Kennzahlenberechnen_Crt. The tuple fields are still named Cst and Mustrun.
        /// </summary>
        public async Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Crt1Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit)
        {
            var parReturn = new OracleParameter();
            var parp_Clear_Flag = new OracleParameter();
            
            await this.PackageCall("Kennzahlenberechnen_Crt", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
            .AddOutParam("p_Clear_Flag", OracleDbType.Boolean, out parp_Clear_Flag)
            .ExecuteAsync();
            return (parReturn.AsNullableDecimal(), parp_Clear_Flag.AsNullableBool());
        }
        /// <summary>
        /// Crt counterpart of Kennzahlenberechnen_Cdt2Async. p_Laststateflag again follows the
        /// Boolean output.
        /// </summary>
        public async Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Crt2Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit, int p_Laststateflag)
        {
            var parReturn = new OracleParameter();
            var parp_Clear_Flag = new OracleParameter();
            
            await this.PackageCall("Kennzahlenberechnen_Crt", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
            .AddOutParam("p_Clear_Flag", OracleDbType.Boolean, out parp_Clear_Flag)
            .AddInParam("p_Laststateflag", OracleDbType.Number, p_Laststateflag)
            .ExecuteAsync();
            return (parReturn.AsNullableDecimal(), parp_Clear_Flag.AsNullableBool());
        }
        /// <summary>
        /// Same shape as Kennzahlenberechnen_Cdt1Async, calling Kennzahlenberechnen_Cst. Cst comes
        /// from the return value and Mustrun from p_Clear_Flag.
        /// </summary>
        public async Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cst1Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit)
        {
            var parReturn = new OracleParameter();
            var parp_Clear_Flag = new OracleParameter();
            
            await this.PackageCall("Kennzahlenberechnen_Cst", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
            .AddOutParam("p_Clear_Flag", OracleDbType.Boolean, out parp_Clear_Flag)
            .ExecuteAsync();
            return (parReturn.AsNullableDecimal(), parp_Clear_Flag.AsNullableBool());
        }
        /// <summary>
        /// Cst variant with p_Laststateflag, which is bound after the p_Clear_Flag output as in the
        /// other variants with suffix 2.
        /// </summary>
        public async Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cst2Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit, int p_Laststateflag)
        {
            var parReturn = new OracleParameter();
            var parp_Clear_Flag = new OracleParameter();
            
            await this.PackageCall("Kennzahlenberechnen_Cst", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Tckid", OracleDbType.Char, p_Tckid)
            .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
            .AddInParam("p_Tckdokzeit", OracleDbType.Number, p_Tckdokzeit)
            .AddOutParam("p_Clear_Flag", OracleDbType.Boolean, out parp_Clear_Flag)
            .AddInParam("p_Laststateflag", OracleDbType.Number, p_Laststateflag)
            .ExecuteAsync();
            return (parReturn.AsNullableDecimal(), parp_Clear_Flag.AsNullableBool());
        }
        /// <summary>
        /// Binds six inputs and returns nothing. Here p_Commit is decimal?, while the
        /// Sndet_Updateall methods take int?. Both are bound as Number.
        /// </summary>
        public async Task Sndet_DeleteAsync(DbContext context, string p_Snid, string p_Snidmehrfach, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Artikeltyp_Dl, decimal? p_Commit)
        {
            await this.PackageCall("Sndet_Delete", context)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Snidmehrfach", OracleDbType.VarChar, p_Snidmehrfach)
            .AddInParam("p_Herkunfttyp", OracleDbType.Number, p_Herkunfttyp)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Artikeltyp_Dl", OracleDbType.Number, p_Artikeltyp_Dl)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Binds only the origin fields and p_Artikeltyp_Dl plus p_Commit, with no p_Snid, and
        /// returns nothing.
        /// </summary>
        public async Task Sndet_DeletecompleteAsync(DbContext context, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Artikeltyp_Dl, decimal? p_Commit)
        {
            await this.PackageCall("Sndet_Deletecomplete", context)
            .AddInParam("p_Herkunfttyp", OracleDbType.Number, p_Herkunfttyp)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Artikeltyp_Dl", OracleDbType.Number, p_Artikeltyp_Dl)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Both id lists are passed as single VarChar strings, and any delimiter format is left to
        /// the caller. Nothing is returned.
        /// </summary>
        public async Task Sndet_DeletenotupdatedAsync(DbContext context, string p_Oldsndetids, string p_Newsndetids, decimal? p_Commit)
        {
            await this.PackageCall("Sndet_Deletenotupdated", context)
            .AddInParam("p_Oldsndetids", OracleDbType.VarChar, p_Oldsndetids)
            .AddInParam("p_Newsndetids", OracleDbType.VarChar, p_Newsndetids)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Returns the routine's VarChar result as a string. Note that the numeric origin argument
        /// is named p_Herkunft here, not p_Herkunfttyp as in the other Sndet methods.
        /// </summary>
        public async Task<string> Sndet_GetbyherkunftAsync(DbContext context, decimal p_Herkunft, string p_Herkunftid, decimal p_Artikeltyp_Dl)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Sndet_Getbyherkunft", context)
            .AddReturnParam(OracleDbType.VarChar, out parReturn)
            .AddInParam("p_Herkunft", OracleDbType.Number, p_Herkunft)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Artikeltyp_Dl", OracleDbType.Number, p_Artikeltyp_Dl)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Passes one Char id and one VarChar list, and returns the VarChar result of
        /// Sndet_Mergevatersnids as a string.
        /// </summary>
        public async Task<string> Sndet_MergevatersnidsAsync(DbContext context, string p_Snbewvatersnid, string p_Snbewvatersnids)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Sndet_Mergevatersnids", context)
            .AddReturnParam(OracleDbType.VarChar, out parReturn)
            .AddInParam("p_Snbewvatersnid", OracleDbType.Char, p_Snbewvatersnid)
            .AddInParam("p_Snbewvatersnids", OracleDbType.VarChar, p_Snbewvatersnids)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// There is no return parameter here. The string result comes from the VarChar out
        /// parameter p_Sndetids, which is registered between p_Smvertragidsnstatistik and p_Commit.
        /// The decimal amounts and types are bound as Number, and p_Einbaudatum is bound as Date.
        /// </summary>
        public async Task<string> Sndet_Update1Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, string p_Smvertragidsnstatistik, decimal? p_Commit)
        {
            // Despite its name, this holder receives the out parameter p_Sndetids, not a function
            // return value.
            var parReturn = new OracleParameter();
            
            // Sndet_Update2Async calls the same routine name. Only the extra p_Aktersatzid binding
            // and a different position for the output set the two apart.
            await this.PackageCall("Sndet_Update", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Snidmehrfach", OracleDbType.VarChar, p_Snidmehrfach)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Einbaudatum", OracleDbType.Date, p_Einbaudatum)
            .AddInParam("p_Betragvk", OracleDbType.Number, p_Betragvk)
            .AddInParam("p_Betragek", OracleDbType.Number, p_Betragek)
            .AddInParam("p_Herkunfttyp", OracleDbType.Number, p_Herkunfttyp)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Sndetartikeltyp", OracleDbType.Number, p_Sndetartikeltyp)
            .AddInParam("p_Smvertragidsnstatistik", OracleDbType.VarChar, p_Smvertragidsnstatistik)
            .AddOutParam("p_Sndetids", OracleDbType.VarChar, out parReturn)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Same as Sndet_Update1Async plus p_Aktersatzid. Here the p_Sndetids output comes right
        /// after p_Sndetartikeltyp, followed by p_Aktersatzid, p_Smvertragidsnstatistik and
        /// p_Commit.
        /// </summary>
        public async Task<string> Sndet_Update2Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, string p_Aktersatzid, string p_Smvertragidsnstatistik, decimal? p_Commit)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Sndet_Update", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Snidmehrfach", OracleDbType.VarChar, p_Snidmehrfach)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Einbaudatum", OracleDbType.Date, p_Einbaudatum)
            .AddInParam("p_Betragvk", OracleDbType.Number, p_Betragvk)
            .AddInParam("p_Betragek", OracleDbType.Number, p_Betragek)
            .AddInParam("p_Herkunfttyp", OracleDbType.Number, p_Herkunfttyp)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Sndetartikeltyp", OracleDbType.Number, p_Sndetartikeltyp)
            .AddOutParam("p_Sndetids", OracleDbType.VarChar, out parReturn)
            .AddInParam("p_Aktersatzid", OracleDbType.Char, p_Aktersatzid)
            .AddInParam("p_Smvertragidsnstatistik", OracleDbType.VarChar, p_Smvertragidsnstatistik)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Binds p_Firmaid and p_Vatersnid as Char and p_Commit as a nullable Number, with no
        /// result. Sndet_Updatealleklfsstu, Sndet_Updateallekrecbew, Sndet_Updateallekrecstu and
        /// Sndet_Updatealltckkalk are bound the same way under their own routine names.
        /// </summary>
        public async Task Sndet_UpdatealleklfsbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit)
        {
            await this.PackageCall("Sndet_Updatealleklfsbew", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Same three bindings as Sndet_UpdatealleklfsbewAsync, but it calls
        /// Sndet_Updatealleklfsstu.
        /// </summary>
        public async Task Sndet_UpdatealleklfsstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit)
        {
            await this.PackageCall("Sndet_Updatealleklfsstu", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Same three bindings, but it calls Sndet_Updateallekrecbew.
        /// </summary>
        public async Task Sndet_UpdateallekrecbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit)
        {
            await this.PackageCall("Sndet_Updateallekrecbew", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Same three bindings, but it calls Sndet_Updateallekrecstu.
        /// </summary>
        public async Task Sndet_UpdateallekrecstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit)
        {
            await this.PackageCall("Sndet_Updateallekrecstu", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Like the Sndet_Updateall methods with three inputs, plus a fourth nullable input,
        /// p_Mehrfachvatersn, bound after p_Commit. The kass and vk methods below follow this
        /// four-input pattern.
        /// </summary>
        public async Task Sndet_UpdateallkassbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn)
        {
            await this.PackageCall("Sndet_Updateallkassbew", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddInParam("p_Mehrfachvatersn", OracleDbType.Number, p_Mehrfachvatersn)
            .ExecuteAsync();
        }
        /// <summary>
        /// Four inputs, in the same order as Sndet_UpdateallkassbewAsync, but it calls
        /// Sndet_Updateallkassstu.
        /// </summary>
        public async Task Sndet_UpdateallkassstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn)
        {
            await this.PackageCall("Sndet_Updateallkassstu", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddInParam("p_Mehrfachvatersn", OracleDbType.Number, p_Mehrfachvatersn)
            .ExecuteAsync();
        }
        /// <summary>
        /// Only the three shared inputs are bound; there is no p_Mehrfachvatersn.
        /// </summary>
        public async Task Sndet_UpdatealltckkalkAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit)
        {
            await this.PackageCall("Sndet_Updatealltckkalk", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Four-input pattern with p_Mehrfachvatersn last, calling Sndet_Updateallvklfsbew.
        /// </summary>
        public async Task Sndet_UpdateallvklfsbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn)
        {
            await this.PackageCall("Sndet_Updateallvklfsbew", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddInParam("p_Mehrfachvatersn", OracleDbType.Number, p_Mehrfachvatersn)
            .ExecuteAsync();
        }
        /// <summary>
        /// Four-input pattern, calling Sndet_Updateallvklfsstu.
        /// </summary>
        public async Task Sndet_UpdateallvklfsstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn)
        {
            await this.PackageCall("Sndet_Updateallvklfsstu", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddInParam("p_Mehrfachvatersn", OracleDbType.Number, p_Mehrfachvatersn)
            .ExecuteAsync();
        }
        /// <summary>
        /// Four-input pattern, calling Sndet_Updateallvkrecbew.
        /// </summary>
        public async Task Sndet_UpdateallvkrecbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn)
        {
            await this.PackageCall("Sndet_Updateallvkrecbew", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddInParam("p_Mehrfachvatersn", OracleDbType.Number, p_Mehrfachvatersn)
            .ExecuteAsync();
        }
        /// <summary>
        /// Four-input pattern, calling Sndet_Updateallvkrecstu.
        /// </summary>
        public async Task Sndet_UpdateallvkrecstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn)
        {
            await this.PackageCall("Sndet_Updateallvkrecstu", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Vatersnid", OracleDbType.Char, p_Vatersnid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddInParam("p_Mehrfachvatersn", OracleDbType.Number, p_Mehrfachvatersn)
            .ExecuteAsync();
        }
        /// <summary>
        /// Binds only the nullable p_Commit and returns once Sndet_Updatevkpreis_Async has been
        /// executed.
        /// </summary>
        public async Task Sndet_Updatevkpreis_AsyncAsync(DbContext context, int? p_Commit)
        {
            await this.PackageCall("Sndet_Updatevkpreis_Async", context)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
        /// <summary>
        /// Mirrors Sndet_Update1Async with one extra Number input, p_Lagervorh, bound after
        /// p_Sndetartikeltyp. The result again comes from the VarChar output p_Sndetids, which sits
        /// before p_Smvertragidsnstatistik and p_Commit.
        /// </summary>
        public async Task<string> Sndet_Update_Chklager1Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, decimal p_Lagervorh, string p_Smvertragidsnstatistik, decimal? p_Commit)
        {
            // Receives the p_Sndetids output. It is read as a string only after execution.
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Sndet_Update_Chklager", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Snidmehrfach", OracleDbType.VarChar, p_Snidmehrfach)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Einbaudatum", OracleDbType.Date, p_Einbaudatum)
            .AddInParam("p_Betragvk", OracleDbType.Number, p_Betragvk)
            .AddInParam("p_Betragek", OracleDbType.Number, p_Betragek)
            .AddInParam("p_Herkunfttyp", OracleDbType.Number, p_Herkunfttyp)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Sndetartikeltyp", OracleDbType.Number, p_Sndetartikeltyp)
            .AddInParam("p_Lagervorh", OracleDbType.Number, p_Lagervorh)
            .AddOutParam("p_Sndetids", OracleDbType.VarChar, out parReturn)
            .AddInParam("p_Smvertragidsnstatistik", OracleDbType.VarChar, p_Smvertragidsnstatistik)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Mirrors Sndet_Update2Async with p_Lagervorh added. The binding order is
        /// p_Sndetartikeltyp, p_Lagervorh, the p_Sndetids output, p_Aktersatzid,
        /// p_Smvertragidsnstatistik and then p_Commit.
        /// </summary>
        public async Task<string> Sndet_Update_Chklager2Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, decimal p_Lagervorh, string p_Aktersatzid, string p_Smvertragidsnstatistik, decimal? p_Commit)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Sndet_Update_Chklager", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
            .AddInParam("p_Snidmehrfach", OracleDbType.VarChar, p_Snidmehrfach)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Einbaudatum", OracleDbType.Date, p_Einbaudatum)
            .AddInParam("p_Betragvk", OracleDbType.Number, p_Betragvk)
            .AddInParam("p_Betragek", OracleDbType.Number, p_Betragek)
            .AddInParam("p_Herkunfttyp", OracleDbType.Number, p_Herkunfttyp)
            .AddInParam("p_Herkunftid", OracleDbType.Char, p_Herkunftid)
            .AddInParam("p_Sndetartikeltyp", OracleDbType.Number, p_Sndetartikeltyp)
            .AddInParam("p_Lagervorh", OracleDbType.Number, p_Lagervorh)
            .AddOutParam("p_Sndetids", OracleDbType.VarChar, out parReturn)
            .AddInParam("p_Aktersatzid", OracleDbType.Char, p_Aktersatzid)
            .AddInParam("p_Smvertragidsnstatistik", OracleDbType.VarChar, p_Smvertragidsnstatistik)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            return parReturn.AsNullableString();
        }
        /// <summary>
        /// Takes only p_Firmaid and returns the routine's Number result as decimal?. It follows the
        /// same return-first pattern as the other single-value getters.
        /// </summary>
        public async Task<decimal?> UsesndetcalcAsync(DbContext context, string p_Firmaid)
        {
            var parReturn = new OracleParameter();
            
            await this.PackageCall("Usesndetcalc", context)
            .AddReturnParam(OracleDbType.Number, out parReturn)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .ExecuteAsync();
            return parReturn.AsNullableDecimal();
        }
    }
