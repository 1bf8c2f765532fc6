/*
 * Wraps members of the database package "PackUty" as async C# methods that run against an EF Core
 * DbContext. Every public method gets a call object from PackageCall, which carries the package
 * name, the member name and the current user's ID from the injected resolver. The method then
 * chains its arguments, each with an Oracle type, and awaits ExecuteAsync. Methods that return
 * data get OracleParameter objects back from the chain through out arguments and convert them with
 * the AsNullable helpers only after the await, so their results are nullable. The class holds no
 * state besides the resolver, and no public method calls another.
 */
using Devart.Data.Oracle;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Stores nothing tied to a particular context, so one instance can serve calls on different
    /// DbContexts; each method takes the context as its first argument.
    /// </summary>
    public class PackUty : IPackUty
    {
        /// <summary>
        /// Only PackageCall reads this field, and it does so on every call; the user ID is never
        /// cached in this class.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Stores the resolver without a null check, so a null resolver only fails with an
        /// exception when the first package call asks it for the user ID.
        /// </summary>
        public PackUty(ICurrentUserResolverService currentUserResolverService)
        {
            this._CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Every public method starts here, with the package name fixed to "PackUty" and the member
        /// name supplied by the caller. GetUserID(context) is evaluated as a constructor argument,
        /// so the user is resolved anew for each call and context. If the resolver throws, the call
        /// object is never created and ExecuteAsync is never reached.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            return new EfCoreOraclePackageCall("PackUty", name, context, this._CurrentUserResolverService.GetUserID(context));
        }

        /// <summary>
        /// Procedure-style call: nothing is read back, and the Task completes when ExecuteAsync
        /// does. p_Firmaid goes as Char and the other text arguments as VarChar; p_Commit is int?
        /// and is passed through as given, null included.
        /// </summary>
        public async Task AdddokprotokollAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Dokprotcomputername, string p_Dokprotbefehl, string p_Dokprotziel, string p_Dokprottext, int? p_Commit)
        {
            await PackageCall("Adddokprotokoll", context)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
                .AddInParam("p_Dokprotcomputername", OracleDbType.VarChar, p_Dokprotcomputername)
                .AddInParam("p_Dokprotbefehl", OracleDbType.VarChar, p_Dokprotbefehl)
                .AddInParam("p_Dokprotziel", OracleDbType.VarChar, p_Dokprotziel)
                .AddInParam("p_Dokprottext", OracleDbType.VarChar, p_Dokprottext)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }

        /// <summary>
        /// Nothing is read back. p_Faelligkeit is a string sent as Char rather than as a Date, so
        /// any formatting is left to the caller.
        /// </summary>
        public async Task AddmessageAsync(DbContext context, string p_Text, string p_Benids, string p_Faelligkeit)
        {
            await PackageCall("Addmessage", context)
                .AddInParam("p_Text", OracleDbType.VarChar, p_Text)
                .AddInParam("p_Benids", OracleDbType.VarChar, p_Benids)
                .AddInParam("p_Faelligkeit", OracleDbType.Char, p_Faelligkeit)
                .ExecuteAsync();
        }

        /// <summary>
        /// Sends a single Char argument and reads nothing back.
        /// </summary>
        public async Task AddmessageangebotAsync(DbContext context, string p_Angid)
        {
            await PackageCall("Addmessageangebot", context)
                .AddInParam("p_Angid", OracleDbType.Char, p_Angid)
                .ExecuteAsync();
        }

        /// <summary>
        /// Function-style call: a Number return parameter is registered first, followed by four
        /// Char inputs. The result is converted only after the call has completed.
        /// </summary>
        public async Task<decimal?> AddmessageauftragAsync(DbContext context, string p_Firmaid, string p_Aufid, string p_Bengrpid, string p_Fakschabid)
        {
            // The out argument of AddReturnParam must assign p_Result before the chain goes on, so
            // this initial object is replaced by the one the call hands back, and that one is what
            // gets read later.
            var p_Result = new OracleParameter();

            await PackageCall("Addmessageauftrag", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Bengrpid", OracleDbType.Char, p_Bengrpid)
                .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                .ExecuteAsync();
            // Read only after the await; the result is decimal?, so callers must handle null.
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// Sends p_Firmaid as VarChar, whereas most methods in this class send it as Char.
        /// </summary>
        public async Task<decimal?> ArtresnichtdurchfuehrenAsync(DbContext context, string p_Firmaid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Artresnichtdurchfuehren", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// Takes no arguments besides the context. The return parameter is declared Boolean and
        /// read as bool?, so the caller can get true, false or null.
        /// </summary>
        public async Task<bool?> Background_ProcessAsync(DbContext context)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Background_Process", context)
                .AddReturnParam(OracleDbType.Boolean, out p_Result)
                .ExecuteAsync();
            return p_Result.AsNullableBool();
        }

        /// <summary>
        /// Next_Date is nullable and passed as given, while Broken is a plain bool; only the date
        /// can go to the database as null.
        /// </summary>
        public async Task BrokenAsync(DbContext context, decimal Job, bool Broken, DateTime? Next_Date)
        {
            await PackageCall("Broken", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("Broken", OracleDbType.Boolean, Broken)
                .AddInParam("Next_Date", OracleDbType.Date, Next_Date)
                .ExecuteAsync();
        }

        /// <summary>
        /// Unlike in BrokenAsync, Next_Date is required here; Instance and Force are nullable. The
        /// interval text is sent under the name p_Interval, while the other arguments keep their
        /// unprefixed names.
        /// </summary>
        public async Task ChangeAsync(DbContext context, decimal Job, string What, DateTime Next_Date, string p_Interval, decimal? Instance, bool? Force)
        {
            await PackageCall("Change", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("What", OracleDbType.VarChar, What)
                .AddInParam("Next_Date", OracleDbType.Date, Next_Date)
                .AddInParam("p_Interval", OracleDbType.VarChar, p_Interval)
                .AddInParam("Instance", OracleDbType.Number, Instance)
                .AddInParam("Force", OracleDbType.Boolean, Force)
                .ExecuteAsync();
        }

        /// <summary>
        /// Sends one date plus three from/to date pairs, all as non-nullable DateTime with type
        /// Date. The C# side compares nothing: whatever check is made happens in the package, and
        /// only its Number result comes back.
        /// </summary>
        public async Task<decimal?> CheckdokumentdatumAsync(DbContext context, DateTime p_Dokdatum, DateTime p_Datefromaj, DateTime p_Datetoaj, DateTime p_Datefromvj, DateTime p_Datetovj, DateTime p_Datefromvvj, DateTime p_Datetovvj)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Checkdokumentdatum", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Dokdatum", OracleDbType.Date, p_Dokdatum)
                .AddInParam("p_Datefromaj", OracleDbType.Date, p_Datefromaj)
                .AddInParam("p_Datetoaj", OracleDbType.Date, p_Datetoaj)
                .AddInParam("p_Datefromvj", OracleDbType.Date, p_Datefromvj)
                .AddInParam("p_Datetovj", OracleDbType.Date, p_Datetovj)
                .AddInParam("p_Datefromvvj", OracleDbType.Date, p_Datefromvvj)
                .AddInParam("p_Datetovvj", OracleDbType.Date, p_Datetovvj)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// p_Mengevpk1 and p_Mengevpk2 are in-out: the given amounts are sent, and whatever the
        /// package leaves in them is read back. p_Rundungsart is input only. The tuple names do not
        /// match the parameters: P_Mengergebnis carries the final p_Mengevpk1 and P_Rundungsart the
        /// final p_Mengevpk2.
        /// </summary>
        public async Task<(decimal? P_Mengergebnis, decimal? P_Rundungsart)> ConvertmengeAsync(DbContext context, decimal p_Menge, string p_Massidvpk1, decimal p_Mengevpk1, decimal p_Umrechnungvpk1, string p_Massidvpk2, decimal p_Mengevpk2, decimal p_Umrechnungvpk2, int? p_Rundungsart)
        {
            // As with p_Result elsewhere, the out arguments of AddInOutParam overwrite both of
            // these objects before they are read.
            var p_Mengevpk1Param = new OracleParameter();
            var p_Mengevpk2Param = new OracleParameter();

            await PackageCall("Convertmenge", context)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Massidvpk1", OracleDbType.Char, p_Massidvpk1)
                .AddInOutParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1, out p_Mengevpk1Param)
                .AddInParam("p_Umrechnungvpk1", OracleDbType.Number, p_Umrechnungvpk1)
                .AddInParam("p_Massidvpk2", OracleDbType.Char, p_Massidvpk2)
                .AddInOutParam("p_Mengevpk2", OracleDbType.Number, p_Mengevpk2, out p_Mengevpk2Param)
                .AddInParam("p_Umrechnungvpk2", OracleDbType.Number, p_Umrechnungvpk2)
                .AddInParam("p_Rundungsart", OracleDbType.Number, p_Rundungsart)
                .ExecuteAsync();
            // Position decides meaning. Example: if the call sends 5 and 2 and the package writes
            // back 10 and 4, the tuple is (10, 4); if it leaves them unchanged, the tuple is (5,
            // 2).
            return (p_Mengevpk1Param.AsNullableDecimal(), p_Mengevpk2Param.AsNullableDecimal());
        }

        /// <summary>
        /// Name and type both go as VarChar. The answer is a Number read as decimal?, not a bool,
        /// so callers compare values.
        /// </summary>
        public async Task<decimal?> ExistoracleobjectAsync(DbContext context, string p_Name, string p_Type)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Existoracleobject", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Name", OracleDbType.VarChar, p_Name)
                .AddInParam("p_Type", OracleDbType.VarChar, p_Type)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// Gets a user ID from the database that is separate from the one PackageCall got from the
        /// resolver; this method does not compare the two.
        /// </summary>
        public async Task<string> GetaktuseridAsync(DbContext context)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getaktuserid", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Calls the same member name as Getbenpropwhere2Async. The only difference is the extra
        /// VarChar argument p_Idfield, so the database gets two different argument lists under one
        /// name.
        /// </summary>
        public async Task<string> Getbenpropwhere1Async(DbContext context, string p_Firmaid, string p_Benid, string p_Bendefkode, string p_Idfield)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getbenpropwhere", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInParam("p_Bendefkode", OracleDbType.Char, p_Bendefkode)
                .AddInParam("p_Idfield", OracleDbType.VarChar, p_Idfield)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Sends only the three Char arguments; Getbenpropwhere1Async is the variant that adds
        /// p_Idfield.
        /// </summary>
        public async Task<string> Getbenpropwhere2Async(DbContext context, string p_Firmaid, string p_Benid, string p_Bendefkode)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getbenpropwhere", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInParam("p_Bendefkode", OracleDbType.Char, p_Bendefkode)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// p_Lagerdatum is sent as a Date, and the Number result is read as decimal? after the
        /// call.
        /// </summary>
        public async Task<decimal?> GetcalenderweekAsync(DbContext context, string p_Firmaid, DateTime p_Lagerdatum)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getcalenderweek", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Lagerdatum", OracleDbType.Date, p_Lagerdatum)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// Same argument list and types as GetcalenderweekAsync; only the member called is
        /// different.
        /// </summary>
        public async Task<decimal?> GetcalenderyearAsync(DbContext context, string p_Firmaid, DateTime p_Lagerdatum)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getcalenderyear", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Lagerdatum", OracleDbType.Date, p_Lagerdatum)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// p_Searchtyp is a decimal sent as Number. Which values it accepts is up to the package,
        /// because nothing is checked here.
        /// </summary>
        public async Task<string> GetcodicedestinatariofeAsync(DbContext context, string p_Firmaid, string p_Id, decimal p_Searchtyp)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getcodicedestinatariofe", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Id", OracleDbType.Char, p_Id)
                .AddInParam("p_Searchtyp", OracleDbType.Number, p_Searchtyp)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// p_Firmaid goes through the overload that also takes 3, unlike the earlier methods that
        /// send it without a number. p_Jahr is a string and p_Jahrtyp an int, neither checked; the
        /// Date result is read as DateTime?.
        /// </summary>
        public async Task<DateTime?> GetdatumjahrAsync(DbContext context, string p_Firmaid, string p_Jahr, decimal p_Monat, decimal p_Tag, int p_Jahrtyp)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getdatumjahr", context)
                .AddReturnParam(OracleDbType.Date, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Jahr", OracleDbType.VarChar, p_Jahr)
                .AddInParam("p_Monat", OracleDbType.Number, p_Monat)
                .AddInParam("p_Tag", OracleDbType.Number, p_Tag)
                .AddInParam("p_Jahrtyp", OracleDbType.Number, p_Jahrtyp)
                .ExecuteAsync();
            return p_Result.AsNullableDateTime();
        }

        /// <summary>
        /// Sends the firm ID with 3 and a full date, and returns the VarChar result as a string.
        /// </summary>
        public async Task<string> GetdaytypAsync(DbContext context, string p_Firmaid, DateTime p_Datum)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getdaytyp", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Same inputs and types as GetdaytypAsync, sent to a different member.
        /// </summary>
        public async Task<string> GetdaytypfirmenkalenderAsync(DbContext context, string p_Firmaid, DateTime p_Datum)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getdaytypfirmenkalender", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// The three bool flags are declared as Number, not Boolean as in ChangeAsync or RunAsync,
        /// so they go to the database with a numeric Oracle type. Switching the type here changes
        /// what the database receives. p_Dokid carries the extra 14.
        /// </summary>
        public async Task<string> GetdocumentkeyAsync(DbContext context, string p_Dokid, bool p_Vklieferschein, bool p_Vkrechnung, bool p_Vkkassenbeleg)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getdocumentkey", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
                .AddInParam("p_Vklieferschein", OracleDbType.Number, p_Vklieferschein)
                .AddInParam("p_Vkrechnung", OracleDbType.Number, p_Vkrechnung)
                .AddInParam("p_Vkkassenbeleg", OracleDbType.Number, p_Vkkassenbeleg)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Arguments use a C prefix instead of p_. Cfirmaid gets 3 and the two ID arguments get 14,
        /// the same numbers this class uses for firm and document IDs elsewhere.
        /// </summary>
        public async Task<string> GetdokzusatzfeldAsync(DbContext context, string Cfirmaid, string Czusdefid, string Cdokid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getdokzusatzfeld", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                .AddInParam("Czusdefid", OracleDbType.Char, 14, Czusdefid)
                .AddInParam("Cdokid", OracleDbType.Char, 14, Cdokid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// A single VarChar input; the Number result is read as decimal?.
        /// </summary>
        public async Task<decimal?> GetdokzustandstatusAsync(DbContext context, string p_Dokzustandid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getdokzustandstatus", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Dokzustandid", OracleDbType.VarChar, p_Dokzustandid)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// The return parameter is declared Char rather than VarChar but is still read with
        /// AsNullableString.
        /// </summary>
        public async Task<string> Getfakschabid43gAsync(DbContext context, string p_Aufid, string p_Fakschabid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getfakschabid43g", context)
                .AddReturnParam(OracleDbType.Char, out p_Result)
                .AddInParam("p_Aufid", OracleDbType.Char, p_Aufid)
                .AddInParam("p_Fakschabid", OracleDbType.Char, p_Fakschabid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Not a variant of GetfilterwhereAsync: it calls a separately named member, also sends
        /// p_Idfield, and returns only the string, with no status value.
        /// </summary>
        public async Task<string> Getfilterwhere2Async(DbContext context, string p_Filterstring, string p_Idfield)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getfilterwhere2", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Filterstring", OracleDbType.VarChar, p_Filterstring)
                .AddInParam("p_Idfield", OracleDbType.VarChar, p_Idfield)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Combines a return value with an out parameter: P_Where is the function result and
        /// P_Status is the final value of p_Isid. Both are read after the single call.
        /// </summary>
        public async Task<(string? P_Where, decimal? P_Status)> GetfilterwhereAsync(DbContext context, string p_Filterstring)
        {
            var p_ResultParam = new OracleParameter();
            var p_IsidParam = new OracleParameter();

            await PackageCall("Getfilterwhere", context)
                .AddReturnParam(OracleDbType.VarChar, out p_ResultParam)
                .AddInParam("p_Filterstring", OracleDbType.VarChar, p_Filterstring)
                .AddOutParam("p_Isid", OracleDbType.Number, out p_IsidParam)
                .ExecuteAsync();
            return (p_ResultParam.AsNullableString(), p_IsidParam.AsNullableDecimal());
        }

        /// <summary>
        /// Procedure-style call with three inputs and five Char out parameters, but no return
        /// value; Nmodus is passed unchecked. The tuple matches by position, not by name: P_Hook is
        /// Ckontoid, P_Cred Ckoaid, P_Debi Ckoeid, P_Uste Cvtsid and P_Hookbez Czktrid.
        /// </summary>
        public async Task<(string? P_Hook, string? P_Cred, string? P_Debi, string? P_Uste, string? P_Hookbez)> GetgegenkontenAsync(DbContext context, string Cfirmaid, string Cartid, decimal Nmodus)
        {
            // Each of these five objects is overwritten by the out argument of its AddOutParam, so
            // the ones created here are never the ones read.
            var Ckontoid = new OracleParameter();
            var Ckoaid = new OracleParameter();
            var Ckoeid = new OracleParameter();
            var Cvtsid = new OracleParameter();
            var Czktrid = new OracleParameter();

            await PackageCall("Getgegenkonten", context)
                .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                .AddInParam("Cartid", OracleDbType.Char, 14, Cartid)
                .AddInParam("Nmodus", OracleDbType.Number, Nmodus)
                .AddOutParam("Ckontoid", OracleDbType.Char, out Ckontoid)
                .AddOutParam("Ckoaid", OracleDbType.Char, out Ckoaid)
                .AddOutParam("Ckoeid", OracleDbType.Char, out Ckoeid)
                .AddOutParam("Cvtsid", OracleDbType.Char, out Cvtsid)
                .AddOutParam("Czktrid", OracleDbType.Char, out Czktrid)
                .ExecuteAsync();
            // The order of these reads decides which value lands in which named element, so keep
            // it in line with the tuple declaration.
            return (Ckontoid.AsNullableString(), Ckoaid.AsNullableString(), Ckoeid.AsNullableString(), Cvtsid.AsNullableString(), Czktrid.AsNullableString());
        }

        /// <summary>
        /// Takes no arguments besides the context; the VarChar result is read as a string.
        /// </summary>
        public async Task<string> GetioskundenkodeAsync(DbContext context)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getioskundenkode", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Returns a string rather than a number. p_Jahrtyp is an int sent as Number, and the firm
        /// ID gets 3.
        /// </summary>
        public async Task<string> GetjahrAsync(DbContext context, string p_Firmaid, DateTime p_Datum, int p_Jahrtyp)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getjahr", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Jahrtyp", OracleDbType.Number, p_Jahrtyp)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Two decimals and two Char IDs go in without checks, and the VarChar result is read as a
        /// string after the call.
        /// </summary>
        public async Task<string> Getkunid4preissucheAsync(DbContext context, decimal p_Preisvorschlag, decimal p_Preisabhaengigkeit, string p_Kunid, string p_Kunrechntraegerid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getkunid4preissuche", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Preisvorschlag", OracleDbType.Number, p_Preisvorschlag)
                .AddInParam("p_Preisabhaengigkeit", OracleDbType.Number, p_Preisabhaengigkeit)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kunrechntraegerid", OracleDbType.Char, p_Kunrechntraegerid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// p_Firstworkday is bool? sent as Boolean, so null can be passed. GetkwjahrdatumexAsync
        /// takes a decimal? p_Modedayofweek in that place instead.
        /// </summary>
        public async Task<DateTime?> GetkwjahrdatumAsync(DbContext context, string p_Firmaid, decimal p_Kw, decimal p_Kwjahr, bool? p_Firstworkday)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getkwjahrdatum", context)
                .AddReturnParam(OracleDbType.Date, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Kw", OracleDbType.Number, p_Kw)
                .AddInParam("p_Kwjahr", OracleDbType.Number, p_Kwjahr)
                .AddInParam("p_Firstworkday", OracleDbType.Boolean, p_Firstworkday)
                .ExecuteAsync();
            return p_Result.AsNullableDateTime();
        }

        /// <summary>
        /// Same first three inputs as GetkwjahrdatumAsync. Its last argument is a nullable Number
        /// instead of a Boolean, and the result is again a Date read as DateTime?.
        /// </summary>
        public async Task<DateTime?> GetkwjahrdatumexAsync(DbContext context, string p_Firmaid, decimal p_Kw, decimal p_Kwjahr, decimal? p_Modedayofweek)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getkwjahrdatumex", context)
                .AddReturnParam(OracleDbType.Date, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Kw", OracleDbType.Number, p_Kw)
                .AddInParam("p_Kwjahr", OracleDbType.Number, p_Kwjahr)
                .AddInParam("p_Modedayofweek", OracleDbType.Number, p_Modedayofweek)
                .ExecuteAsync();
            return p_Result.AsNullableDateTime();
        }

        /// <summary>
        /// p_Jahr goes through the overload taking 8, the only place this class uses 8. p_Count is
        /// a decimal and p_Jahrtyp an int.
        /// </summary>
        public async Task<string> GetnextjahrAsync(DbContext context, string p_Firmaid, string p_Jahr, decimal p_Count, int p_Jahrtyp)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getnextjahr", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Jahr", OracleDbType.Char, 8, p_Jahr)
                .AddInParam("p_Count", OracleDbType.Number, p_Count)
                .AddInParam("p_Jahrtyp", OracleDbType.Number, p_Jahrtyp)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// p_Nummer is sent as Number, and p_Sprid gets 3 here just as in the other Getreporttexte
        /// methods.
        /// </summary>
        public async Task<string> GetreporttexteAsync(DbContext context, decimal p_Nummer, string p_Sprid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getreporttexte", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Nummer", OracleDbType.Number, p_Nummer)
                .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Calls the same member as Getreporttexte_Monat2Async but sends a Date named p_Date. The
        /// other method sends a Number named p_Monat, and that first argument is the only
        /// difference.
        /// </summary>
        public async Task<string> Getreporttexte_Monat1Async(DbContext context, DateTime p_Date, string p_Sprid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getreporttexte_Monat", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Date", OracleDbType.Date, p_Date)
                .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Sends the month as a decimal Number instead of a date; p_Sprid is unchanged from the
        /// other variant.
        /// </summary>
        public async Task<string> Getreporttexte_Monat2Async(DbContext context, decimal p_Monat, string p_Sprid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getreporttexte_Monat", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Monat", OracleDbType.Number, p_Monat)
                .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Sends a full date as Getreporttexte_Monat1Async does, but calls Getreporttexte_Tag.
        /// </summary>
        public async Task<string> Getreporttexte_TagAsync(DbContext context, DateTime p_Date, string p_Sprid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getreporttexte_Tag", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Date", OracleDbType.Date, p_Date)
                .AddInParam("p_Sprid", OracleDbType.Char, 3, p_Sprid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// The three amounts are in-out and come back in the order they were added, as Nmenge,
        /// Nmengegeliefert and Nmengeerledigt. p_Erledigt and p_Updatedate are inputs only.
        /// </summary>
        public async Task<(decimal? Nmenge, decimal? Nmengegeliefert, decimal? Nmengeerledigt)> Getsummen4headerAsync(DbContext context, decimal p_Menge, decimal p_Mengegeliefert, decimal p_Mengeerledigt, decimal p_Erledigt, DateTime p_Updatedate)
        {
            var p_MengeParam = new OracleParameter();
            var p_MengegelieferterenamParam = new OracleParameter();
            var p_MengeerledigtParam = new OracleParameter();

            await PackageCall("Getsummen4header", context)
                .AddInOutParam("p_Menge", OracleDbType.Number, p_Menge, out p_MengeParam)
                .AddInOutParam("p_Mengegeliefert", OracleDbType.Number, p_Mengegeliefert, out p_MengegelieferterenamParam)
                .AddInOutParam("p_Mengeerledigt", OracleDbType.Number, p_Mengeerledigt, out p_MengeerledigtParam)
                .AddInParam("p_Erledigt", OracleDbType.Number, p_Erledigt)
                .AddInParam("p_Updatedate", OracleDbType.Date, p_Updatedate)
                .ExecuteAsync();
            return (p_MengeParam.AsNullableDecimal(), p_MengegelieferterenamParam.AsNullableDecimal(), p_MengeerledigtParam.AsNullableDecimal());
        }

        /// <summary>
        /// p_Token is a required int, while p_Mitkommentar is int? and may be null.
        /// </summary>
        public async Task<string> GettelefontokenAsync(DbContext context, string p_Adrtelefon, int p_Token, int? p_Mitkommentar)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Gettelefontoken", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Adrtelefon", OracleDbType.VarChar, p_Adrtelefon)
                .AddInParam("p_Token", OracleDbType.Number, p_Token)
                .AddInParam("p_Mitkommentar", OracleDbType.Number, p_Mitkommentar)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Ctextparam is sent as VarChar through the overload that also takes 4000, unlike
        /// Gettext_NortfAsync, which sends its text as Clob.
        /// </summary>
        public async Task<string> Gettext_NohtmlAsync(DbContext context, string Ctextparam)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Gettext_Nohtml", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("Ctextparam", OracleDbType.VarChar, 4000, Ctextparam)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Reads the text from an out parameter named Cresult. Gettext_Nohtml_Zu2Async calls the
        /// same member name but reads a return value, so the two use different argument lists.
        /// </summary>
        public async Task<string> Gettext_Nohtml_Zu1Async(DbContext context, string Ctextparam)
        {
            var Cresult = new OracleParameter();

            await PackageCall("Gettext_Nohtml_Zu", context)
                .AddInParam("Ctextparam", OracleDbType.VarChar, 4000, Ctextparam)
                .AddOutParam("Cresult", OracleDbType.VarChar, out Cresult)
                .ExecuteAsync();
            return Cresult.AsNullableString();
        }

        /// <summary>
        /// Calls the same member name as Gettext_Nohtml_Zu1Async, but the result comes from a
        /// return parameter instead of the Cresult out parameter.
        /// </summary>
        public async Task<string> Gettext_Nohtml_Zu2Async(DbContext context, string Ctextparam)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Gettext_Nohtml_Zu", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("Ctextparam", OracleDbType.VarChar, 4000, Ctextparam)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Ctextparam goes as Clob, not as VarChar with 4000 as in the Gettext_Nohtml methods, but
        /// the result still comes back as VarChar. Nzeilenumbruch is decimal? and may be null.
        /// </summary>
        public async Task<string> Gettext_NortfAsync(DbContext context, string Ctextparam, decimal? Nzeilenumbruch)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Gettext_Nortf", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("Ctextparam", OracleDbType.Clob, Ctextparam)
                .AddInParam("Nzeilenumbruch", OracleDbType.Number, Nzeilenumbruch)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Sends both IDs as Char without a number, unlike GetdokzusatzfeldAsync, which adds 14 to
        /// its ID arguments.
        /// </summary>
        public async Task<string> GetvaluezusatzfelderAsync(DbContext context, string p_Zusfelddefid, string p_Dokid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Getvaluezusatzfelder", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Zusfelddefid", OracleDbType.Char, p_Zusfelddefid)
                .AddInParam("p_Dokid", OracleDbType.Char, p_Dokid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// p_Monat is passed through unchecked, so any value outside the usual month numbers is
        /// left to the package to handle.
        /// </summary>
        public async Task<decimal?> Get_TrimesterAsync(DbContext context, decimal p_Monat)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Get_Trimester", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Monat", OracleDbType.Number, p_Monat)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// The return is declared as Number but read with AsNullableInt, so it arrives as int?
        /// rather than decimal?. The firm ID gets 3 and the other codes go as Char without a
        /// number.
        /// </summary>
        public async Task<int?> InsertpreisekeimAsync(DbContext context, string p_Firmaid, string p_Waehrkode, string p_Preisschlkode, string p_Preisgruppekode, decimal p_Preisbetrag)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Insertpreisekeim", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Waehrkode", OracleDbType.Char, p_Waehrkode)
                .AddInParam("p_Preisschlkode", OracleDbType.Char, p_Preisschlkode)
                .AddInParam("p_Preisgruppekode", OracleDbType.Char, p_Preisgruppekode)
                .AddInParam("p_Preisbetrag", OracleDbType.Number, p_Preisbetrag)
                .ExecuteAsync();
            return p_Result.AsNullableInt();
        }

        /// <summary>
        /// Instance is required here, while Force is nullable and passed as given.
        /// </summary>
        public async Task InstanceAsync(DbContext context, decimal Job, decimal Instance, bool? Force)
        {
            await PackageCall("Instance", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("Instance", OracleDbType.Number, Instance)
                .AddInParam("Force", OracleDbType.Boolean, Force)
                .ExecuteAsync();
        }

        /// <summary>
        /// Sends only the job number and the new interval text; nothing is read back.
        /// </summary>
        public async Task IntervalAsync(DbContext context, decimal Job, string p_Interval)
        {
            await PackageCall("Interval", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("p_Interval", OracleDbType.VarChar, p_Interval)
                .ExecuteAsync();
        }

        /// <summary>
        /// As in InsertpreisekeimAsync, the Number result is read as int? rather than decimal?.
        /// </summary>
        public async Task<int?> IsalphaAsync(DbContext context, string Cstring)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Isalpha", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("Cstring", OracleDbType.VarChar, Cstring)
                .ExecuteAsync();
            return p_Result.AsNullableInt();
        }

        /// <summary>
        /// The Boolean return is read as bool?, so a null result is the caller's to interpret.
        /// </summary>
        public async Task<bool?> IsmodulaktivAsync(DbContext context, string p_Prgmodkode)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Ismodulaktiv", context)
                .AddReturnParam(OracleDbType.Boolean, out p_Result)
                .AddInParam("p_Prgmodkode", OracleDbType.Char, p_Prgmodkode)
                .ExecuteAsync();
            return p_Result.AsNullableBool();
        }

        /// <summary>
        /// Unlike SubmitAsync, the caller supplies Job here and nothing is read back. Next_Date is
        /// required, and No_Parse may be null.
        /// </summary>
        public async Task IsubmitAsync(DbContext context, decimal Job, string What, DateTime Next_Date, string p_Interval, bool? No_Parse)
        {
            await PackageCall("Isubmit", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("What", OracleDbType.VarChar, What)
                .AddInParam("Next_Date", OracleDbType.Date, Next_Date)
                .AddInParam("p_Interval", OracleDbType.VarChar, p_Interval)
                .AddInParam("No_Parse", OracleDbType.Boolean, No_Parse)
                .ExecuteAsync();
        }

        /// <summary>
        /// The answer is a Number read as decimal?, not a bool.
        /// </summary>
        public async Task<decimal?> Is_NumericAsync(DbContext context, string p_String)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Is_Numeric", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_String", OracleDbType.VarChar, p_String)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// The return is declared as Char and read as a string; p_Minuten is a decimal sent as
        /// Number.
        /// </summary>
        public async Task<string> Min2hourminAsync(DbContext context, decimal p_Minuten)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Min2hourmin", context)
                .AddReturnParam(OracleDbType.Char, out p_Result)
                .AddInParam("p_Minuten", OracleDbType.Number, p_Minuten)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Both arguments are required: the job number and a non-nullable date.
        /// </summary>
        public async Task Next_DateAsync(DbContext context, decimal Job, DateTime Next_Date)
        {
            await PackageCall("Next_Date", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("Next_Date", OracleDbType.Date, Next_Date)
                .ExecuteAsync();
        }

        /// <summary>
        /// Sends only Job.
        /// </summary>
        public async Task RemoveAsync(DbContext context, decimal Job)
        {
            await PackageCall("Remove", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .ExecuteAsync();
        }

        /// <summary>
        /// Force is nullable and passed as given.
        /// </summary>
        public async Task RunAsync(DbContext context, decimal Job, bool? Force)
        {
            await PackageCall("Run", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("Force", OracleDbType.Boolean, Force)
                .ExecuteAsync();
        }

        /// <summary>
        /// p_Clob is a C# string sent as Clob, so the whole text goes with the call; the search
        /// text goes as VarChar and the Number result is read as decimal?.
        /// </summary>
        public async Task<decimal?> SearchclobAsync(DbContext context, string p_Clob, string p_Searchtext)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Searchclob", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Clob", OracleDbType.Clob, p_Clob)
                .AddInParam("p_Searchtext", OracleDbType.VarChar, p_Searchtext)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// Both phone strings go as VarChar, and the Number result is read as decimal?.
        /// </summary>
        public async Task<decimal?> Searchtelefon_KundeAsync(DbContext context, string p_Adrtelefon, string p_Telefon)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Searchtelefon_Kunde", context)
                .AddReturnParam(OracleDbType.Number, out p_Result)
                .AddInParam("p_Adrtelefon", OracleDbType.VarChar, p_Adrtelefon)
                .AddInParam("p_Telefon", OracleDbType.VarChar, p_Telefon)
                .ExecuteAsync();
            return p_Result.AsNullableDecimal();
        }

        /// <summary>
        /// The only method here that reads Job back: it is an out parameter added first, and its
        /// value after the call is returned. The other methods taking a decimal Job only send it.
        /// Next_Date, No_Parse, Instance and Force are all nullable and passed as given.
        /// </summary>
        public async Task<decimal?> SubmitAsync(DbContext context, string What, DateTime? Next_Date, string p_Interval, bool? No_Parse, decimal? Instance, bool? Force)
        {
            // Overwritten by the out argument of AddOutParam, as p_Result is elsewhere in this
            // class.
            var Job = new OracleParameter();

            await PackageCall("Submit", context)
                .AddOutParam("Job", OracleDbType.Number, out Job)
                .AddInParam("What", OracleDbType.VarChar, What)
                .AddInParam("Next_Date", OracleDbType.Date, Next_Date)
                .AddInParam("p_Interval", OracleDbType.VarChar, p_Interval)
                .AddInParam("No_Parse", OracleDbType.Boolean, No_Parse)
                .AddInParam("Instance", OracleDbType.Number, Instance)
                .AddInParam("Force", OracleDbType.Boolean, Force)
                .ExecuteAsync();
            return Job.AsNullableDecimal();
        }

        /// <summary>
        /// Sends C as VarChar and returns the VarChar result without any C# processing.
        /// </summary>
        public async Task<string> TestencodingAsync(DbContext context, string C)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Testencoding", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("C", OracleDbType.VarChar, C)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Both inputs go as VarChar, and the VarChar result is read as a string.
        /// </summary>
        public async Task<string> TransformjahrAsync(DbContext context, string p_Bjahr, string p_Separator)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Transformjahr", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Result)
                .AddInParam("p_Bjahr", OracleDbType.VarChar, p_Bjahr)
                .AddInParam("p_Separator", OracleDbType.VarChar, p_Separator)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Takes no arguments besides the context and returns nothing; UpdatedocfieldsAsync and
        /// UpdatesnbewdatumAsync have the same shape and differ only in the member called.
        /// </summary>
        public async Task UpdatebewprovisionslisteAsync(DbContext context)
        {
            await PackageCall("Updatebewprovisionsliste", context)
                .ExecuteAsync();
        }

        public async Task UpdatedocfieldsAsync(DbContext context)
        {
            await PackageCall("Updatedocfields", context)
                .ExecuteAsync();
        }

        /// <summary>
        /// Returns a Char value as a string. All six IDs use the overloads with a number: 3 for the
        /// firm and p_Korrsprid, 14 for the other four.
        /// </summary>
        public async Task<string> UpdatedokkorrspridAsync(DbContext context, string p_Firmaid, string p_Dokid, string p_Kunid, string p_Liefid, string p_Korradrid, string p_Korrsprid)
        {
            var p_Result = new OracleParameter();

            await PackageCall("Updatedokkorrsprid", context)
                .AddReturnParam(OracleDbType.Char, out p_Result)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Dokid", OracleDbType.Char, 14, p_Dokid)
                .AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
                .AddInParam("p_Liefid", OracleDbType.Char, 14, p_Liefid)
                .AddInParam("p_Korradrid", OracleDbType.Char, 14, p_Korradrid)
                .AddInParam("p_Korrsprid", OracleDbType.Char, 3, p_Korrsprid)
                .ExecuteAsync();
            return p_Result.AsNullableString();
        }

        /// <summary>
        /// Sends only the firm ID with 3; nothing is read back.
        /// </summary>
        public async Task UpdategegenkontenAsync(DbContext context, string Cfirmaid)
        {
            await PackageCall("Updategegenkonten", context)
                .AddInParam("Cfirmaid", OracleDbType.Char, 3, Cfirmaid)
                .ExecuteAsync();
        }

        /// <summary>
        /// Same shape as UpdategegenkontenAsync, but the argument is named p_Firmaid and goes to a
        /// different member.
        /// </summary>
        public async Task UpdatenohtmltexteAsync(DbContext context, string p_Firmaid)
        {
            await PackageCall("Updatenohtmltexte", context)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .ExecuteAsync();
        }

        public async Task UpdatesnbewdatumAsync(DbContext context)
        {
            await PackageCall("Updatesnbewdatum", context)
                .ExecuteAsync();
        }

        /// <summary>
        /// Mycall is in-out: the given string is sent, and the value left in it after the call is
        /// returned.
        /// </summary>
        public async Task<string> User_Export1Async(DbContext context, decimal Job, string Mycall)
        {
            var MycallParam = new OracleParameter();

            await PackageCall("User_Export", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInOutParam("Mycall", OracleDbType.VarChar, Mycall, out MycallParam)
                .ExecuteAsync();
            return MycallParam.AsNullableString();
        }

        /// <summary>
        /// Calls the same member as User_Export1Async and adds an in-out Myinst. The tuple matches
        /// by position: User_Export holds the final Mycall and Err the final Myinst.
        /// </summary>
        public async Task<(string? User_Export, string? Err)> User_Export2Async(DbContext context, decimal Job, string Mycall, string Myinst)
        {
            var MycallParam = new OracleParameter();
            var MyinstParam = new OracleParameter();

            await PackageCall("User_Export", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInOutParam("Mycall", OracleDbType.VarChar, Mycall, out MycallParam)
                .AddInOutParam("Myinst", OracleDbType.VarChar, Myinst, out MyinstParam)
                .ExecuteAsync();
            return (MycallParam.AsNullableString(), MyinstParam.AsNullableString());
        }

        /// <summary>
        /// Sends the job number and the new What text; nothing is returned.
        /// </summary>
        public async Task WhatAsync(DbContext context, decimal Job, string What)
        {
            await PackageCall("What", context)
                .AddInParam("Job", OracleDbType.Number, Job)
                .AddInParam("What", OracleDbType.VarChar, What)
                .ExecuteAsync();
        }
    }
}
