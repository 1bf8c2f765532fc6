/*
 * Wraps the routines of the Oracle package PackProduktionen2 as async C# methods that run on the
 * caller's EF Core DbContext. Every public method builds one EfCoreOraclePackageCall through
 * PackageCall, chains the routine's parameters onto it in a fixed order, awaits ExecuteAsync and
 * only then converts the captured out, in-out or return handles into nullable .NET values. The
 * class keeps no state besides the injected user resolver, so each method is a single independent
 * round trip. Any link between calls, such as setting, reading and resetting the stock-list sum
 * locks, lives in the database and not here.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Each method returns the routine's outputs as plain values and does not interpret them, so
    /// error and warning texts reach the caller unchecked and must be inspected there.
    /// </summary>
    public class PackProduktionen2 : IPackProduktionen2
    {
    
        /// <summary>
        /// Used only by PackageCall, which asks it for the current user ID on every call rather
        /// than caching it, so the ID always matches the context passed to that call.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// The resolver is the only dependency; the DbContext is not injected but passed to each
        /// method, so one instance can serve calls on different contexts.
        /// </summary>
        public PackProduktionen2(ICurrentUserResolverService currentUserResolverService) 
        {
            _CurrentUserResolverService = currentUserResolverService;
        }
        /// <summary>
        /// Fixes the package name for every routine in this class and attaches the user ID resolved
        /// from the same context; a new method only needs the routine name, e.g.
        /// PackageCall("Getmeldcounter", ctx) targets PackProduktionen2.Getmeldcounter.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context) =>
              new EfCoreOraclePackageCall("PackProduktionen2", name, context, _CurrentUserResolverService.GetUserID(context));
    
        
        #region Addprodsturecord
        /// <summary>
        /// NextIM function: Addprodsturecord
        /// </summary>
        public async Task<string> AddprodsturecordAsync(DbContext context, string p_Prodid, string p_Artid, double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, decimal? p_Commit)
        {
            // The five identifier parameters are bound as Char with size 14, while p_Menge goes
            // out as Number from a double, so fractional quantities such as 2.5 pass through
            // unchanged.
            await PackageCall("Addprodsturecord", context)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbzeitvorgangid", OracleDbType.Char, 14, p_Mitarbzeitvorgangid)
            .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddOutParam("p_Errormsg", OracleDbType.VarChar, out var p_ErrormsgParam)
            .ExecuteAsync();
            // The out handle is captured while the chain is built but read only after the awaited
            // execution; the method returns the routine's error text as is and raises nothing
            // itself when that text is set.
            return p_ErrormsgParam.AsNullableString();
        }
    
        #endregion Addprodsturecord

        #region Addprodsturecordwithstplid
        /// <summary>
        /// NextIM function: Addprodsturecordwithstplid
        /// </summary>
        public async Task<string> AddprodsturecordwithstplidAsync(DbContext context, string p_Prodid, string p_Artid, double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, decimal? p_Commit, string p_Stplid)
        {
            // Same chain as AddprodsturecordAsync, with p_Stplid appended after the p_Errormsg out
            // parameter; the variants in this file keep that slot for p_Errormsg, so check the
            // routine signature before reordering.
            await PackageCall("Addprodsturecordwithstplid", context)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbzeitvorgangid", OracleDbType.Char, 14, p_Mitarbzeitvorgangid)
            .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddOutParam("p_Errormsg", OracleDbType.VarChar, out var p_ErrormsgParam)
            .AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
            .ExecuteAsync();
            // As in AddprodsturecordAsync, the only result is the p_Errormsg text; the routine has
            // no return value here.
            return p_ErrormsgParam.AsNullableString();
        }
    
        #endregion Addprodsturecordwithstplid

        #region Addprodsturecordwithvpk1
        /// <summary>
        /// NextIM function: Addprodsturecordwithvpk1
        /// </summary>
        public async Task<string> Addprodsturecordwithvpk1Async(DbContext context, string p_Prodid, string p_Artid, double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, decimal? p_Commit, string p_Stplid, string p_Massidvpk1, double? p_Mengevpk1)
        {
            // Extends the p_Stplid variant with p_Massidvpk1 as a 14-character Char and
            // p_Mengevpk1 as a nullable double bound to Number, both after p_Stplid.
            await PackageCall("Addprodsturecordwithvpk1", context)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbzeitvorgangid", OracleDbType.Char, 14, p_Mitarbzeitvorgangid)
            .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddOutParam("p_Errormsg", OracleDbType.VarChar, out var p_ErrormsgParam)
            .AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
            .AddInParam("p_Massidvpk1", OracleDbType.Char, 14, p_Massidvpk1)
            .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
            .ExecuteAsync();
            // The caller receives only the error text; no identifier of any created record is
            // returned by this variant.
            return p_ErrormsgParam.AsNullableString();
        }
    
        #endregion Addprodsturecordwithvpk1
    
        #region Addprodsturecordwithvpk1func
        /// <summary>
        /// NextIM function: Addprodsturecordwithvpk1func
        /// </summary>
        public async Task<(string, string)> Addprodsturecordwithvpk1func1Async(DbContext context, string p_Prodid, string p_Artid, double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, decimal? p_Commit, string p_Stplid, string p_Massidvpk1, double? p_Mengevpk1)
        {
            // Unlike the procedure variants, this one registers a Char return parameter first,
            // before any in parameter, so the routine is called as a function with a value to read
            // back.
            await PackageCall("Addprodsturecordwithvpk1func", context)
            .AddReturnParam(OracleDbType.Char, out var returnParam)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbzeitvorgangid", OracleDbType.Char, 14, p_Mitarbzeitvorgangid)
            .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddOutParam("p_Errormsg", OracleDbType.VarChar, out var p_ErrormsgParam)
            .AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
            .AddInParam("p_Massidvpk1", OracleDbType.Char, 14, p_Massidvpk1)
            .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
            .ExecuteAsync();
            // The tuple order is (function result, p_Errormsg); both are converted with
            // AsNullableString, so callers must not swap Item1 and Item2.
            return (returnParam.AsNullableString(), p_ErrormsgParam.AsNullableString());
        }
    
        /// <summary>
        /// NextIM function: Addprodsturecordwithvpk1func
        /// </summary>
        public async Task<(string, string)> Addprodsturecordwithvpk1func2Async(DbContext context, string p_Prodid, string p_Artid, double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, decimal? p_Commit, string p_Stplid, string p_Massidvpk1, double? p_Mengevpk1, decimal p_Provisionalnewrows)
        {
            // Calls the same routine name as func1 with one more trailing argument,
            // p_Provisionalnewrows, bound as a non-nullable decimal to Number; the three funcN
            // methods differ only in how many trailing parameters they send (10, 11 or 12 after
            // the context).
            await PackageCall("Addprodsturecordwithvpk1func", context)
            .AddReturnParam(OracleDbType.Char, out var returnParam)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbzeitvorgangid", OracleDbType.Char, 14, p_Mitarbzeitvorgangid)
            .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddOutParam("p_Errormsg", OracleDbType.VarChar, out var p_ErrormsgParam)
            .AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
            .AddInParam("p_Massidvpk1", OracleDbType.Char, 14, p_Massidvpk1)
            .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
            .AddInParam("p_Provisionalnewrows", OracleDbType.Number, p_Provisionalnewrows)
            .ExecuteAsync();
            // Result shape matches func1: (function result, p_Errormsg).
            return (returnParam.AsNullableString(), p_ErrormsgParam.AsNullableString());
        }
    
        /// <summary>
        /// NextIM function: Addprodsturecordwithvpk1func
        /// </summary>
        public async Task<(string, string)> Addprodsturecordwithvpk1func3Async(DbContext context, string p_Prodid, string p_Artid, double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, decimal? p_Commit, string p_Stplid, string p_Massidvpk1, double? p_Mengevpk1, decimal p_Provisionalnewrows, decimal p_Keinekontrolleverf)
        {
            // Adds p_Keinekontrolleverf as the last argument after p_Provisionalnewrows; both are
            // non-nullable decimals, so this variant always sends a value for each.
            await PackageCall("Addprodsturecordwithvpk1func", context)
            .AddReturnParam(OracleDbType.Char, out var returnParam)
            .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
            .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
            .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
            .AddInParam("p_Mitarbzeitvorgangid", OracleDbType.Char, 14, p_Mitarbzeitvorgangid)
            .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .AddOutParam("p_Errormsg", OracleDbType.VarChar, out var p_ErrormsgParam)
            .AddInParam("p_Stplid", OracleDbType.Char, 14, p_Stplid)
            .AddInParam("p_Massidvpk1", OracleDbType.Char, 14, p_Massidvpk1)
            .AddInParam("p_Mengevpk1", OracleDbType.Number, p_Mengevpk1)
            .AddInParam("p_Provisionalnewrows", OracleDbType.Number, p_Provisionalnewrows)
            .AddInParam("p_Keinekontrolleverf", OracleDbType.Number, p_Keinekontrolleverf)
            .ExecuteAsync();
            // Same (function result, p_Errormsg) tuple as the other two funcN variants.
            return (returnParam.AsNullableString(), p_ErrormsgParam.AsNullableString());
        }
    
        #endregion Addprodsturecordwithvpk1func

        #region CansetstplsumgesperrtbisAsync
        /// <summary>
        /// NextIM function: Cansetstplsumgesperrtbis
        /// </summary>
        public async Task<bool?> CansetstplsumgesperrtbisAsync(DbContext context, string Cbewid)
        {
            // The return parameter is typed Boolean and Cbewid is bound as Char without a size,
            // unlike the 14-character bindings used by the Add methods.
            await PackageCall("Cansetstplsumgesperrtbis", context)
            .AddReturnParam(OracleDbType.Boolean, out var returnParam)
            .AddInParam("Cbewid", OracleDbType.Char, Cbewid)
            .ExecuteAsync();
            // Returns bool? through AsNullableBool, so a null result stays distinct from false and
            // callers must handle all three states.
            return returnParam.AsNullableBool();
        }
    
        #endregion CansetstplsumgesperrtbisAsync

        #region CheckstplsumgesperrtbisAsync
        /// <summary>
        /// NextIM function: Checkstplsumgesperrtbis
        /// </summary>
        public async Task CheckstplsumgesperrtbisAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Sprid)
        {
            // Only p_Firmaid carries an explicit Char size of 3; p_Benid is VarChar here, while
            // the message methods below bind p_Benid as Char.
            await PackageCall("Checkstplsumgesperrtbis", context)
            .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
            .AddInParam("p_Benid", OracleDbType.VarChar, p_Benid)
            .AddInParam("p_Benidsender", OracleDbType.Char, p_Benidsender)
            .AddInParam("p_Textmeldung", OracleDbType.VarChar, p_Textmeldung)
            .AddInParam("p_Sprid", OracleDbType.Char, p_Sprid)
            .ExecuteAsync();
        }
    
        #endregion CheckstplsumgesperrtbisAsync
    
        #region CreatestuAsync
        /// <summary>
        /// NextIM function: Createstu
        /// </summary>
        public async Task<(string, string, string)> CreatestuAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Massid, string p_Beschr_De, string p_Beschr_It, string p_Beschr_En, decimal p_Stuexplosionsart, decimal p_Stuexplosionsebene, decimal p_Stuproduktionerstellen, decimal p_Stureservierungart, decimal p_Stupreisberechnen, decimal p_Stupreiskalkulationfuer, string p_Errorstring, string p_Warningstring, int? p_Commit)
        {
            // The return value is registered first, then the twelve in parameters, then the two
            // in-out strings, then p_Commit; the in-out parameters start from the caller's
            // p_Errorstring and p_Warningstring values.
            await PackageCall("Createstu", context)
            .AddReturnParam(OracleDbType.Char, out var returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
            .AddInParam("p_Beschr_De", OracleDbType.VarChar, p_Beschr_De)
            .AddInParam("p_Beschr_It", OracleDbType.VarChar, p_Beschr_It)
            .AddInParam("p_Beschr_En", OracleDbType.VarChar, p_Beschr_En)
            .AddInParam("p_Stuexplosionsart", OracleDbType.Number, p_Stuexplosionsart)
            .AddInParam("p_Stuexplosionsebene", OracleDbType.Number, p_Stuexplosionsebene)
            .AddInParam("p_Stuproduktionerstellen", OracleDbType.Number, p_Stuproduktionerstellen)
            .AddInParam("p_Stureservierungart", OracleDbType.Number, p_Stureservierungart)
            .AddInParam("p_Stupreisberechnen", OracleDbType.Number, p_Stupreisberechnen)
            .AddInParam("p_Stupreiskalkulationfuer", OracleDbType.Number, p_Stupreiskalkulationfuer)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out var p_ErrorstringParam)
            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out var p_WarningstringParam)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            // Returns (function result, p_Errorstring, p_Warningstring); the two texts are the
            // values after execution, which may differ from the strings passed in.
            return (returnParam.AsNullableString(), p_ErrorstringParam.AsNullableString(), p_WarningstringParam.AsNullableString());
        }
    
        #endregion CreatestuAsync
    
        #region CreatestuanddetAsync
        /// <summary>
        /// NextIM function: Createstuanddet
        /// </summary>
        public async Task<string> CreatestuanddetAsync(DbContext context, string p_Firmaid, string p_Artid, int? p_Commit)
        {
            // Needs only company, article and the commit flag; unlike CreatestuAsync it has no
            // in-out error or warning parameters, so only the function result comes back.
            await PackageCall("Createstuanddet", context)
            .AddReturnParam(OracleDbType.Char, out var returnParam)
            .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
            .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            // The Char return value is converted with AsNullableString and passed through without
            // checks.
            return returnParam.AsNullableString();
        }
    
        #endregion CreatestuanddetAsync
    
        #region DuplicatestuAsync
        /// <summary>
        /// NextIM function: Duplicatestu
        /// </summary>
        public async Task<(string, string, string)> DuplicatestuAsync(DbContext context, string p_Stuid, string p_Sprid, string p_Errorstring, string p_Warningstring, int? p_Commit)
        {
            // The same in-out pattern as CreatestuAsync: the caller's error and warning strings
            // are sent in and overwritten by whatever the routine leaves in them.
            await PackageCall("Duplicatestu", context)
            .AddReturnParam(OracleDbType.Char, out var returnParam)
            .AddInParam("p_Stuid", OracleDbType.Char, p_Stuid)
            .AddInParam("p_Sprid", OracleDbType.Char, p_Sprid)
            .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out var p_ErrorstringParam)
            .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out var p_WarningstringParam)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
            // Tuple order is (function result, p_Errorstring, p_Warningstring), matching
            // CreatestuAsync.
            return (returnParam.AsNullableString(), p_ErrorstringParam.AsNullableString(), p_WarningstringParam.AsNullableString());
        }
    
        #endregion DuplicatestuAsync
    
        #region GetmeldcounterAsync
        /// <summary>
        /// NextIM function: Getmeldcounter
        /// </summary>
        public async Task<decimal?> GetmeldcounterAsync(DbContext context)
        {
            // A function call with no in parameters; the return handle is the only parameter on
            // the chain.
            await PackageCall("Getmeldcounter", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .ExecuteAsync();
            // The Number result comes back as decimal? through AsNullableDecimal, so a null from
            // the database is not turned into zero.
            return returnParam.AsNullableDecimal();
        }
    
        #endregion GetmeldcounterAsync
    
        #region GetprodfertigprozentAsync
        /// <summary>
        /// NextIM function: Getprodfertigprozent
        /// </summary>
        public async Task<decimal?> GetprodfertigprozentAsync(DbContext context, string p_Prodid)
        {
            // Takes only p_Prodid, bound as Char without a size, and returns a Number.
            await PackageCall("Getprodfertigprozent", context)
            .AddReturnParam(OracleDbType.Number, out var returnParam)
            .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
            .ExecuteAsync();
            // Returned as decimal?; the value is passed on without scaling or range checks.
            return returnParam.AsNullableDecimal();
        }
    
        #endregion GetprodfertigprozentAsync

        #region GetstplsummensperrenbewidsAsync
        /// <summary>
        /// NextIM function: Getstplsummensperrenbewids
        /// </summary>
        public async Task<string> GetstplsummensperrenbewidsAsync(DbContext context)
        {
            // Takes no input and returns a VarChar; the text is the counterpart of the p_Bewids
            // string passed to SetstplsummensperrenAsync.
            await PackageCall("Getstplsummensperrenbewids", context)
            .AddReturnParam(OracleDbType.VarChar, out var returnParam)
            .ExecuteAsync();
            // Converted with AsNullableString; any splitting of the list is left to the caller.
            return returnParam.AsNullableString();
        }
    
        #endregion GetstplsummensperrenbewidsAsync
    
        #region GetstplsummensperrenbisAsync
        /// <summary>
        /// NextIM function: Getstplsummensperrenbis
        /// </summary>
        public async Task<DateTime?> GetstplsummensperrenbisAsync(DbContext context)
        {
            // The return parameter is typed TimeStamp, and the method reads it back as DateTime?.
            await PackageCall("Getstplsummensperrenbis", context)
            .AddReturnParam(OracleDbType.TimeStamp, out var returnParam)
            .ExecuteAsync();
            // A null return stays null, so callers can tell "no value" from any actual time.
            return returnParam.AsNullableDateTime();
        }
    
        #endregion GetstplsummensperrenbisAsync
    
        #region ResetstplsummensperrenAsync
        /// <summary>
        /// NextIM function: Resetstplsummensperren
        /// </summary>
        public async Task ResetstplsummensperrenAsync(DbContext context)
        {
            // Runs the routine with no parameters and no result; any effect on the values read by
            // the Get methods above happens only in the database.
            await PackageCall("Resetstplsummensperren", context)
            .ExecuteAsync();
        }
    
        #endregion ResetstplsummensperrenAsync
    
        #region SendmessagetosingleuserAsync
        /// <summary>
        /// NextIM function: Sendmessagetosingleuser
        /// </summary>
        public async Task SendmessagetosingleuserAsync(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Meldmacro, string p_Meldbefehl, string p_Meldziel, decimal? p_Meldgelesen, decimal? p_Meldtyp, decimal? p_Meldemailnichtsenden, decimal? p_Commit)
        {
            // The four flag parameters are nullable decimals bound as Number, and p_Commit is
            // passed through with the rest, so whether the routine commits depends on what the
            // caller supplies.
            await PackageCall("Sendmessagetosingleuser", context)
            .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
            .AddInParam("p_Benidsender", OracleDbType.Char, p_Benidsender)
            .AddInParam("p_Textmeldung", OracleDbType.VarChar, p_Textmeldung)
            .AddInParam("p_Meldmacro", OracleDbType.VarChar, p_Meldmacro)
            .AddInParam("p_Meldbefehl", OracleDbType.VarChar, p_Meldbefehl)
            .AddInParam("p_Meldziel", OracleDbType.VarChar, p_Meldziel)
            .AddInParam("p_Meldgelesen", OracleDbType.Number, p_Meldgelesen)
            .AddInParam("p_Meldtyp", OracleDbType.Number, p_Meldtyp)
            .AddInParam("p_Meldemailnichtsenden", OracleDbType.Number, p_Meldemailnichtsenden)
            .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
            .ExecuteAsync();
        }
    
        #endregion SendmessagetosingleuserAsync
    
        #region Sendmessagetosingleuser2Async
        /// <summary>
        /// NextIM function: Sendmessagetosingleuser2
        /// </summary>
        public async Task Sendmessagetosingleuser2Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Macro)
        {
            // Takes a single p_Macro instead of the separate macro, command and target fields of
            // SendmessagetosingleuserAsync, and sends no flags or commit value.
            await PackageCall("Sendmessagetosingleuser2", context)
            .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
            .AddInParam("p_Benidsender", OracleDbType.Char, p_Benidsender)
            .AddInParam("p_Textmeldung", OracleDbType.VarChar, p_Textmeldung)
            .AddInParam("p_Macro", OracleDbType.VarChar, p_Macro)
            .ExecuteAsync();
        }
    
        #endregion Sendmessagetosingleuser2Async
    
        #region Sendmessagetosingleuser3Async
        /// <summary>
        /// NextIM function: Sendmessagetosingleuser3
        /// </summary>
        public async Task Sendmessagetosingleuser3Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Macro)
        {
            // Same signature and binding as Sendmessagetosingleuser2Async; only the routine name
            // differs, so picking the wrong method still compiles but runs a different routine.
            await PackageCall("Sendmessagetosingleuser3", context)
            .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
            .AddInParam("p_Benidsender", OracleDbType.Char, p_Benidsender)
            .AddInParam("p_Textmeldung", OracleDbType.VarChar, p_Textmeldung)
            .AddInParam("p_Macro", OracleDbType.VarChar, p_Macro)
            .ExecuteAsync();
        }
    
        #endregion Sendmessagetosingleuser3Async
    
        #region SendmessagetouserAsync
        /// <summary>
        /// NextIM function: Sendmessagetouser
        /// </summary>
        public async Task SendmessagetouserAsync(DbContext context, string p_Benids, string p_Benidsender, string p_Textmeldung)
        {
            // p_Benids is bound as VarChar, unlike the Char p_Benid of the single-user methods, so
            // it can carry more than one identifier in one string.
            await PackageCall("Sendmessagetouser", context)
            .AddInParam("p_Benids", OracleDbType.VarChar, p_Benids)
            .AddInParam("p_Benidsender", OracleDbType.Char, p_Benidsender)
            .AddInParam("p_Textmeldung", OracleDbType.VarChar, p_Textmeldung)
            .ExecuteAsync();
        }
    
        #endregion SendmessagetouserAsync

        #region SetstplsummensperrenAsync
        /// <summary>
        /// NextIM function: Setstplsummensperren
        /// </summary>
        public async Task SetstplsummensperrenAsync(DbContext context, string p_Bewids, int p_Gesperrtanz)
        {
            // The int p_Gesperrtanz is bound to Number next to the p_Bewids string; the class
            // keeps no copy of either, and they can be read back only through the Get methods.
            await PackageCall("Setstplsummensperren", context)
            .AddInParam("p_Bewids", OracleDbType.VarChar, p_Bewids)
            .AddInParam("p_Gesperrtanz", OracleDbType.Number, p_Gesperrtanz)
            .ExecuteAsync();
        }

        #endregion SetstplsummensperrenAsync
    }
}
