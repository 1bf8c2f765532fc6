/*
 * Exposes the members of the Oracle package PackAuftraege1 as async C# methods, some of which call
 * the same member name with a longer parameter list. Each public method gets an
 * EfCoreOraclePackageCall from the private PackageCall helper. That helper fixes the package name
 * and attaches the caller's DbContext and the user ID resolved from that context. The method then
 * chains return, input and in-out parameters typed with Devart Oracle types and awaits
 * ExecuteAsync. Where the member yields anything, it reads the registered parameters back into a
 * nullable scalar or a named tuple. The class keeps no state between calls apart from the injected
 * resolver and imposes no call order; error and warning texts come back as values, and no method
 * here inspects them or catches exceptions.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Implements IPackAuftraege1 without holding a DbContext. Every public method takes the
    /// context to run on as its first argument, so one instance serves whichever context the caller
    /// supplies.
    /// </summary>
    public class PackAuftraege1 : IPackAuftraege1
    {
        /// <summary>
        /// Consulted on every call rather than once at construction. PackageCall passes it the
        /// context being used, so the user ID always follows that context. It is protected, so
        /// derived classes can build their own calls with it.
        /// </summary>
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// Only stores the resolver, and no database work happens here. A null resolver is accepted
        /// and only fails once PackageCall dereferences it on the first method call.
        /// </summary>
        public PackAuftraege1(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Single factory for every call in the class. It fixes the first builder argument to
        /// "PackAuftraege1", so wrappers pass only the member name, for example "Gettermine". That
        /// name is a plain string, so a mismatch with the database side shows up only at run time.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context)
        {
            // GetUserID is evaluated once per call, before any parameter is added, and receives
            // the same context on which the call will execute.
            return new EfCoreOraclePackageCall("PackAuftraege1", name, context, _CurrentUserResolverService.GetUserID(context));
        }
        
      // PROCEDURE addaufbewegung (
      //    p_firmaid IN VARCHAR2,                               = string
      //    p_aufid IN VARCHAR2,                                 = string
      //    p_artid IN VARCHAR2,                                 = string
      //    p_artmatrixid IN VARCHAR2,                           = string
      //    p_menge IN NUMBER,                                   = decimal
      //    p_text IN VARCHAR2,                                  = string
      //    p_errorstring IN OUT VARCHAR2,                       = string
      //    p_warningstring IN OUT VARCHAR2,                     = string
      //    p_commit                                             = nullable bool)
      //    returns aufbewid
      public async Task<(string? aufbewid, string? errorstring, string? warningstring)> AddaufbewegungAsync(
            DbContext context, 
            string p_Firmaid,
            string p_Aufid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Menge,
            string p_Text,
            string p_Errorstring,
            string p_Warningstring, 
            bool? p_Commit
            )
        {
            // AddaufbewegungAsync sends company, order, article and article-matrix IDs, a quantity
            // and a text to Addaufbewegung. It returns the member's result with the in-out error
            // and warning texts as a three-element tuple. The holders start as null because the
            // builder's out arguments assign them during the chain below; their values are read
            // only after ExecuteAsync has completed.
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Registers the function result first, then the inputs in the order of the signature
            // comment above. Here p_Commit is a bool? bound as OracleDbType.Boolean, whereas the
            // Addaufbewegungpreis and Addaufbewegungpreismitrabatte wrappers take a decimal? bound
            // as Number. The C# type must stay in step with the member signature this call
            // targets. p_Errorstring and p_Warningstring are in-out: the caller's text goes in and
            // whatever the member leaves comes back. Nothing here checks those texts, so a caller
            // that ignores errorstring sees a failure only if ExecuteAsync throws.
            await PackageCall("Addaufbewegung", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid)            // returns aufbewid
              .AddInParam("p_Firmaid",   Devart.Data.Oracle.OracleDbType.Char,   p_Firmaid)
              .AddInParam("p_Aufid",   Devart.Data.Oracle.OracleDbType.Char,   p_Aufid)
              .AddInParam("p_Artid",   Devart.Data.Oracle.OracleDbType.Char,   p_Artid)
              .AddInParam("p_Artmatrixid",   Devart.Data.Oracle.OracleDbType.Char,   p_Artmatrixid)
              .AddInParam("p_Menge",   Devart.Data.Oracle.OracleDbType.Number,   p_Menge)
              .AddInParam("p_Text",   Devart.Data.Oracle.OracleDbType.VarChar,   p_Text)
              .AddInOutParam("p_Errorstring",   Devart.Data.Oracle.OracleDbType.VarChar,   p_Errorstring, out outErrorstring)
              .AddInOutParam("p_Warningstring",  Devart.Data.Oracle.OracleDbType.VarChar,   p_Warningstring, out outWarningstring)
              .AddInParam("p_Commit",  Devart.Data.Oracle.OracleDbType.Boolean,   p_Commit)
              .ExecuteAsync();
          // return proc result parameters as typed tuple
          return (outAufbewid.AsNullableString(),
                  outErrorstring.AsNullableString(),
                  outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Same call shape as AddaufbewegungAsync, but it targets the member Addaufbewegungpreis
        /// and appends the nullable p_Preis and p_Preiseinheit after p_Commit. The suffixes 1, 2
        /// and 3 exist only on the C# side. All three variants send the same member name and differ
        /// only in how many trailing parameters they register.
        /// </summary>
        public async Task<(string? aufbewid, string? errorstring, string? warningstring)> Addaufbewegungpreis1Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Menge,
            string p_Text,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit,
            decimal? p_Preis,
            decimal? p_Preiseinheit
            )
        {
            // Assigned by the out arguments of AddReturnParam and AddInOutParam while the chain is
            // built, and read after the await.
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Eleven parameters after the return value, the shortest of the three
            // Addaufbewegungpreis calls. Variant 2 adds p_Preismass, and variant 3 adds p_Inklmwst
            // after that.
            await PackageCall("Addaufbewegungpreis", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid)            // returns aufbewid
              .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
              .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
              .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid)
              .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.Char, p_Artmatrixid)
              .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
              .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.VarChar, p_Text)
              .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
              .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
              .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
              .AddInParam("p_Preis", Devart.Data.Oracle.OracleDbType.Number, p_Preis)
              .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Number, p_Preiseinheit)
              .ExecuteAsync();
            // return proc result parameters as typed tuple
            return (outAufbewid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Adds a non-nullable p_Preismass after p_Preiseinheit. Callers must therefore always
        /// supply a number for it, even when price and price unit are passed as null.
        /// </summary>
        public async Task<(string? aufbewid, string? errorstring, string? warningstring)> Addaufbewegungpreis2Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Menge,
            string p_Text,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit,
            decimal? p_Preis,
            decimal? p_Preiseinheit,
            decimal p_Preismass
            )
        {
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Same member name as variants 1 and 3. Only the extra p_Preismass entry, the twelfth
            // parameter after the return value, sets this call apart.
            await PackageCall("Addaufbewegungpreis", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid)            // returns aufbewid
              .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
              .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
              .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid)
              .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.Char, p_Artmatrixid)
              .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
              .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.VarChar, p_Text)
              .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
              .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
              .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
              .AddInParam("p_Preis", Devart.Data.Oracle.OracleDbType.Number, p_Preis)
              .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Number, p_Preiseinheit)
              .AddInParam("p_Preismass", Devart.Data.Oracle.OracleDbType.Number, p_Preismass)
              .ExecuteAsync();
            // return proc result parameters as typed tuple
            return (outAufbewid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Adds p_Inklmwst as another non-nullable Number after p_Preismass, giving thirteen
        /// parameters after the return value. Any meaning of its value is decided by the database
        /// member, not checked here.
        /// </summary>
        public async Task<(string? aufbewid, string? errorstring, string? warningstring)> Addaufbewegungpreis3Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Menge,
            string p_Text,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit,
            decimal? p_Preis,
            decimal? p_Preiseinheit,
            decimal p_Preismass,
            decimal p_Inklmwst
            )
        {
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Registration order, names and Oracle types match variant 2 up to p_Preismass. Only
            // the trailing p_Inklmwst line is new.
            await PackageCall("Addaufbewegungpreis", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid)            // returns aufbewid
              .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
              .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
              .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid)
              .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.Char, p_Artmatrixid)
              .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
              .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.VarChar, p_Text)
              .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
              .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
              .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
              .AddInParam("p_Preis", Devart.Data.Oracle.OracleDbType.Number, p_Preis)
              .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Number, p_Preiseinheit)
              .AddInParam("p_Preismass", Devart.Data.Oracle.OracleDbType.Number, p_Preismass)
              .AddInParam("p_Inklmwst", Devart.Data.Oracle.OracleDbType.Number, p_Inklmwst)
              .ExecuteAsync();
            // return proc result parameters as typed tuple
            return (outAufbewid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Sends the full price inputs of Addaufbewegungpreis3Async to
        /// Addaufbewegungpreismitrabatte, followed by seven discount numbers, p_Sprid and
        /// p_Komplettlieferung. The tuple elements are named movementId, text and text2. They carry
        /// the same three values as the other add wrappers: the member's result, the error text and
        /// the warning text, in that order.
        /// </summary>
        public async Task<(string? movementId, string? text, string? text2)> Addaufbewegungpreismitrabatte1Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Menge,
            string p_Text,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit,
            decimal? p_Preis,
            decimal? p_Preiseinheit,
            decimal p_Preismass,
            decimal p_Inklmwst,
            decimal p_Warenrabatt,
            decimal p_Rabatt1,
            decimal p_Rabatt2,
            decimal p_Rabatt3,
            decimal p_Rabatt4,
            decimal p_Rabatt5,
            decimal p_Absrabatt,
            string p_Sprid,
            decimal p_Komplettlieferung
            )
        {
            // outAufbewid feeds movementId, outErrorstring feeds text and outWarningstring feeds
            // text2. Callers that read elements by name must use those names here, not aufbewid,
            // errorstring and warningstring.
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Twenty-two parameters after the return value. p_Sprid goes as Char like the IDs.
            // Every value from p_Warenrabatt through p_Absrabatt, plus p_Komplettlieferung, goes
            // as Number.
            await PackageCall("Addaufbewegungpreismitrabatte", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid)            // returns aufbewid
              .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
              .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
              .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid)
              .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.Char, p_Artmatrixid)
              .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
              .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.VarChar, p_Text)
              .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
              .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
              .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
              .AddInParam("p_Preis", Devart.Data.Oracle.OracleDbType.Number, p_Preis)
              .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Number, p_Preiseinheit)
              .AddInParam("p_Preismass", Devart.Data.Oracle.OracleDbType.Number, p_Preismass)
              .AddInParam("p_Inklmwst", Devart.Data.Oracle.OracleDbType.Number, p_Inklmwst)
              .AddInParam("p_Warenrabatt", Devart.Data.Oracle.OracleDbType.Number, p_Warenrabatt)
              .AddInParam("p_Rabatt1", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt1)
              .AddInParam("p_Rabatt2", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt2)
              .AddInParam("p_Rabatt3", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt3)
              .AddInParam("p_Rabatt4", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt4)
              .AddInParam("p_Rabatt5", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt5)
              .AddInParam("p_Absrabatt", Devart.Data.Oracle.OracleDbType.Number, p_Absrabatt)
              .AddInParam("p_Sprid", Devart.Data.Oracle.OracleDbType.Char, p_Sprid)
              .AddInParam("p_Komplettlieferung", Devart.Data.Oracle.OracleDbType.Number, p_Komplettlieferung)
              .ExecuteAsync();
            // return proc result parameters as typed tuple
            return (outAufbewid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Same member and parameter order as Addaufbewegungpreismitrabatte1Async, but without the
        /// trailing p_Komplettlieferung. Its tuple uses the element names aufbewid, errorstring and
        /// warningstring, as the Addaufbewegung wrappers do.
        /// </summary>
        public async Task<(string? aufbewid, string? errorstring, string? warningstring)> Addaufbewegungpreismitrabatte2Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufid,
            string p_Artid,
            string p_Artmatrixid,
            decimal p_Menge,
            string p_Text,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit,
            decimal? p_Preis,
            decimal? p_Preiseinheit,
            decimal p_Preismass,
            decimal p_Inklmwst,
            decimal p_Warenrabatt,
            decimal p_Rabatt1,
            decimal p_Rabatt2,
            decimal p_Rabatt3,
            decimal p_Rabatt4,
            decimal p_Rabatt5,
            decimal p_Absrabatt,
            string p_Sprid
            )
        {
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Twenty-one parameters after the return value; the list ends at p_Sprid.
            await PackageCall("Addaufbewegungpreismitrabatte", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid)            // returns aufbewid
              .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
              .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
              .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.Char, p_Artid)
              .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.Char, p_Artmatrixid)
              .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
              .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.VarChar, p_Text)
              .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
              .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
              .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
              .AddInParam("p_Preis", Devart.Data.Oracle.OracleDbType.Number, p_Preis)
              .AddInParam("p_Preiseinheit", Devart.Data.Oracle.OracleDbType.Number, p_Preiseinheit)
              .AddInParam("p_Preismass", Devart.Data.Oracle.OracleDbType.Number, p_Preismass)
              .AddInParam("p_Inklmwst", Devart.Data.Oracle.OracleDbType.Number, p_Inklmwst)
              .AddInParam("p_Warenrabatt", Devart.Data.Oracle.OracleDbType.Number, p_Warenrabatt)
              .AddInParam("p_Rabatt1", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt1)
              .AddInParam("p_Rabatt2", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt2)
              .AddInParam("p_Rabatt3", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt3)
              .AddInParam("p_Rabatt4", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt4)
              .AddInParam("p_Rabatt5", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt5)
              .AddInParam("p_Absrabatt", Devart.Data.Oracle.OracleDbType.Number, p_Absrabatt)
              .AddInParam("p_Sprid", Devart.Data.Oracle.OracleDbType.Char, p_Sprid)
              .ExecuteAsync();
            // return proc result parameters as typed tuple
            return (outAufbewid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Sends the two IDs p_Aufid and p_Angid and returns only the member's string result. There
        /// is no error or warning output, so a failure reaches the caller only as an exception from
        /// ExecuteAsync.
        /// </summary>
        public async Task<string?> AddaufbewegunguebernahmetextAsync(
            DbContext context,
            string p_Aufid,
            string p_Angid)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // The result is registered as Char, as the ID-returning calls do. The text getters
            // such as Gettermine and the Replace wrappers use VarChar instead.
            await PackageCall("Addaufbewegunguebernahmetext", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outReturn) // returns string
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Angid", Devart.Data.Oracle.OracleDbType.Char, p_Angid)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        //  PROCEDURE addmessage (
        //p_Text IN VARCHAR2,
        //p_Benids IN VARCHAR2,
        //p_Raufid IN VARCHAR2,
        //p_Raufkjahr IN VARCHAR2);
        public async Task AddmessageAsync(
            DbContext context,
            string p_Text,
            string p_Benids,
            string p_Raufid,
            string p_Raufkjahr)
        {
            // Registers no return or output parameter, so the returned task carries no value once
            // the procedure has run. All four inputs, the IDs included, are bound as VarChar,
            // matching the VARCHAR2 signature above.
            await PackageCall("Addmessage", context)
                .AddInParam("p_Text", Devart.Data.Oracle.OracleDbType.VarChar, p_Text)
                .AddInParam("p_Benids", Devart.Data.Oracle.OracleDbType.VarChar, p_Benids)
                .AddInParam("p_Raufid", Devart.Data.Oracle.OracleDbType.VarChar, p_Raufid)
                .AddInParam("p_Raufkjahr", Devart.Data.Oracle.OracleDbType.VarChar, p_Raufkjahr)
                .ExecuteAsync();
        }

        /// <summary>
        /// Returns the member's Number result for one order ID. p_Aufid uses the AddInParam
        /// overload that takes an extra 14 before the value, as do Existmengereserviert,
        /// Existpackstueckmenge and Getoffenerwarenwert. Every other wrapper passes its IDs without
        /// it.
        /// </summary>
        public async Task<decimal?> AuftragsmengekomplettAsync(
        DbContext context,
        string p_Aufid)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            await PackageCall("Auftragsmengekomplett", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Aufid)
                .ExecuteAsync();

            // The result is decimal?, so callers must handle the null case rather than assume a
            // value is present.
            return outReturn.AsNullableDecimal();
        }


        /// <summary>
        /// The one wrapper that registers no return parameter yet still returns data. V_Mengevpk1
        /// and V_Mengevpk2 are in-out: the caller's starting values go in, and the values the
        /// procedure leaves come back as the tuple.
        /// </summary>
        public async Task<(decimal? v_mengevpk1, decimal? v_mengevpk2)> ConvertmengenAsync(
            DbContext context,
            decimal V_Menge,
            string V_Massidvpk1,
            decimal V_Numrechnung1,
            decimal V_Mengevpk1,
            string V_Massidvpk2,
            decimal V_Numrechnung2,
            decimal V_Mengevpk2
     )
        {
            Devart.Data.Oracle.OracleParameter? outMengevpk1 = null;
            Devart.Data.Oracle.OracleParameter? outMengevpk2 = null;

            // Inputs are grouped as V_Menge, then the three vpk1 arguments, then the three vpk2
            // arguments. Within each group only the V_Mengevpk entry is in-out, so moving a line
            // changes which value returns where.
            await PackageCall("Convertmengen", context)
              .AddInParam("V_Menge", Devart.Data.Oracle.OracleDbType.Number, V_Menge)
              .AddInParam("V_Massidvpk1", Devart.Data.Oracle.OracleDbType.Char, V_Massidvpk1)
              .AddInParam("V_Numrechnung1", Devart.Data.Oracle.OracleDbType.Number, V_Numrechnung1)
              .AddInOutParam("V_Mengevpk1", Devart.Data.Oracle.OracleDbType.Number, V_Mengevpk1, out outMengevpk1)
              .AddInParam("V_Massidvpk2", Devart.Data.Oracle.OracleDbType.Char, V_Massidvpk2)
              .AddInParam("V_Numrechnung2", Devart.Data.Oracle.OracleDbType.Number, V_Numrechnung2)
              .AddInOutParam("V_Mengevpk2", Devart.Data.Oracle.OracleDbType.Number, V_Mengevpk2, out outMengevpk2)
              // return proc result parameters as typed tuple
              .ExecuteAsync();
            // Element one comes from V_Mengevpk1 and element two from V_Mengevpk2. If the
            // procedure leaves a value untouched, the caller gets back the number it sent.
            return (outMengevpk1.AsNullableDecimal(),
                    outMengevpk2.AsNullableDecimal());
        }

        /// <summary>
        /// Calls Createaufbewfromangbew with the company and order IDs, p_Angbewid, the two
        /// quantities p_Menge and p_Mengevpk1, and p_Angbewdokzustandid. It returns the member's
        /// string result plus the in-out error and warning texts, in the same tuple shape as the
        /// Addaufbewegung wrappers.
        /// </summary>
        public async Task<(string? aufbewid, string? errorstring, string? warningstring)> CreateaufbewfromangbewAsync(
        DbContext context,
        string p_Firmaid,
        string p_Aufid,
        string p_Angbewid,
         decimal p_Menge,
         decimal p_Mengevpk1,
        string p_Angbewdokzustandid,
        string p_Errorstring,
        string p_Warningstring, 
        decimal? p_Commit
         )
        {
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // p_Commit is a decimal? bound as Number, as in the preis wrappers; a null is
            // forwarded unchanged to the builder.
            await PackageCall("Createaufbewfromangbew", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid) // returns string
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Angbewid", Devart.Data.Oracle.OracleDbType.Char, p_Angbewid)
                .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                .AddInParam("p_Mengevpk1", Devart.Data.Oracle.OracleDbType.Number, p_Mengevpk1)
                .AddInParam("p_Angbewdokzustandid", Devart.Data.Oracle.OracleDbType.Char, p_Angbewdokzustandid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
                .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (outAufbewid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString());
        }

        /// <summary>
        /// Sends p_Angbewid, the order, an existing p_Aufbewid and the quantity p_Newbewmenge, and
        /// returns only the member's string result. There is no error or warning channel, so
        /// problems surface only as exceptions from ExecuteAsync.
        /// </summary>
        public async Task<string?> CreateaufstufromangstuAsync(
        DbContext context,
        string p_Angbewid,
        string p_Aufid,
        string p_Aufbewid,
         decimal p_Newbewmenge
         )
        {
            // Despite its name, this holder receives the function result of
            // Createaufstufromangstu. The p_Aufbewid argument is sent separately as an ordinary
            // input.
            Devart.Data.Oracle.OracleParameter? outAufbewid = null;


            await PackageCall("Createaufstufromangstu", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufbewid) // returns string
                .AddInParam("p_Angbewid", Devart.Data.Oracle.OracleDbType.Char, p_Angbewid)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Newbewmenge", Devart.Data.Oracle.OracleDbType.Number, p_Newbewmenge)
                .ExecuteAsync();

            return outAufbewid.AsNullableString();
        }


        /// <summary>
        /// Calls Createauftrag with the company, p_Aufregid, p_Aufkjahr, a date, the customer
        /// values and p_Vktransportid, and returns the member's result as aufid. p_Kunid and
        /// p_Kzusadrid are in-out, so the values the member leaves in them come back in the tuple.
        /// Callers should use the returned kunid and kzusadrid, because these may differ from what
        /// was sent.
        /// </summary>
        public async Task<(string? aufid, string? kunid, string? kzusadrid, string? errorstring, string? warningstring)> Createauftrag1Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufregid,
            string p_Aufkjahr,
            DateTime p_Datum,
            string p_Kunid,
            string p_Kzusadrid,
            string p_Vktransportid,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit
            )
        {
            Devart.Data.Oracle.OracleParameter? outAufid = null;
            Devart.Data.Oracle.OracleParameter? outKunid = null;
            // Holds the in-out p_Kzusadrid. It fills the kzusadrid element of the tuple even
            // though the variable is spelled outKuzusadrid.
            Devart.Data.Oracle.OracleParameter? outKuzusadrid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Registration order follows the member's parameter list. p_Datum is bound as
            // OracleDbType.Date, and p_Vktransportid sits between the in-out customer values and
            // the error texts.
            await PackageCall("Createauftrag", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufid) // returns string
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aufregid", Devart.Data.Oracle.OracleDbType.Char, p_Aufregid)
                .AddInParam("p_Aufkjahr", Devart.Data.Oracle.OracleDbType.Char, p_Aufkjahr)
                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                .AddInOutParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, p_Kunid, out outKunid)
                .AddInOutParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.Char, p_Kzusadrid, out outKuzusadrid)
                .AddInParam("p_Vktransportid", Devart.Data.Oracle.OracleDbType.Char, p_Vktransportid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
                .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            // Tuple order matches the registration order: result, customer ID, p_Kzusadrid value,
            // error text, warning text.
            return (
                    outAufid.AsNullableString(),
                    outKunid.AsNullableString(),
                    outKuzusadrid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString()
            );
        }

        /// <summary>
        /// Targets the same member as Createauftrag1Async and adds an in-out p_Kunrechntraegerid
        /// between p_Kunid and p_Kzusadrid. Its returned value becomes the third tuple element.
        /// Another method with this C# name appears further down and targets the member
        /// Createauftrag2. The compiler tells the two apart by their argument lists: eleven
        /// arguments after the context here, thirteen there.
        /// </summary>
        public async Task<(
            string? aufid,
            string? kunid,
            string? kunrechntraegerid,
            string? kzusadrid,
            string? errorstring,
            string? warningstring
        )> Createauftrag2Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufregid,
            string p_Aufkjahr,
            DateTime p_Datum,
            string p_Kunid,
            string p_Kunrechntraegerid,
            string p_Kzusadrid,
            string p_Vktransportid,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit
        )
        {
            Devart.Data.Oracle.OracleParameter? outAufid = null;
            Devart.Data.Oracle.OracleParameter? outKunid = null;
            Devart.Data.Oracle.OracleParameter? outKunrechntraegerid = null;
            Devart.Data.Oracle.OracleParameter? outKuzusadrid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Five parameters are in-out: the three customer-side IDs and the two message texts.
            // Each needs its own holder so that the values come back separately.
            await PackageCall("Createauftrag", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufid) // returns string
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aufregid", Devart.Data.Oracle.OracleDbType.Char, p_Aufregid)
                .AddInParam("p_Aufkjahr", Devart.Data.Oracle.OracleDbType.Char, p_Aufkjahr)
                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                .AddInOutParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, p_Kunid, out outKunid)
                .AddInOutParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.Char, p_Kunrechntraegerid, out outKunrechntraegerid)
                .AddInOutParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.Char, p_Kzusadrid, out outKuzusadrid)
                .AddInParam("p_Vktransportid", Devart.Data.Oracle.OracleDbType.Char, p_Vktransportid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
                .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (
                outAufid.AsNullableString(),
                outKunid.AsNullableString(),
                outKunrechntraegerid.AsNullableString(),
                outKuzusadrid.AsNullableString(),
                outErrorstring.AsNullableString(),
                outWarningstring.AsNullableString()
            );
        }

        /// <summary>
        /// Like the first Createauftrag2Async, but it also sends p_Aufnummer as a Number between
        /// p_Aufkjahr and p_Datum. The caller can thus pass that value to Createauftrag; the
        /// returned tuple has the same shape and names.
        /// </summary>
        public async Task<(
            string? aufid,
            string? kunid,
            string? kunrechntraegerid,
            string? kzusadrid,
            string? errorstring,
            string? warningstring
        )> Createauftrag3Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufregid,
            string p_Aufkjahr,
            decimal p_Aufnummer,
            DateTime p_Datum,
            string p_Kunid,
            string p_Kunrechntraegerid,
            string p_Kzusadrid,
            string p_Vktransportid,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit
        )
        {
            Devart.Data.Oracle.OracleParameter? outAufid = null;
            Devart.Data.Oracle.OracleParameter? outKunid = null;
            Devart.Data.Oracle.OracleParameter? outKunrechntraegerid = null;
            Devart.Data.Oracle.OracleParameter? outKuzusadrid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Same member name as the two methods above; only the added p_Aufnummer entry changes
            // the parameter set that is sent.
            await PackageCall("Createauftrag", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufid) // returns string
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aufregid", Devart.Data.Oracle.OracleDbType.Char, p_Aufregid)
                .AddInParam("p_Aufkjahr", Devart.Data.Oracle.OracleDbType.Char, p_Aufkjahr)
                .AddInParam("p_Aufnummer", Devart.Data.Oracle.OracleDbType.Number, p_Aufnummer)
                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                .AddInOutParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, p_Kunid, out outKunid)
                .AddInOutParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.Char, p_Kunrechntraegerid, out outKunrechntraegerid)
                .AddInOutParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.Char, p_Kzusadrid, out outKuzusadrid)
                .AddInParam("p_Vktransportid", Devart.Data.Oracle.OracleDbType.Char, p_Vktransportid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
                .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (
                 outAufid.AsNullableString(),
                 outKunid.AsNullableString(),
                 outKunrechntraegerid.AsNullableString(),
                 outKuzusadrid.AsNullableString(),
                 outErrorstring.AsNullableString(),
                 outWarningstring.AsNullableString()
             );
        }

        /// <summary>
        /// Targets the member Createauftrag2 rather than Createauftrag, and adds p_Waehrid after
        /// p_Vktransportid to the inputs of Createauftrag3Async. Its tuple names the result
        /// auftragsId and the texts text and text2. The positions match the other overload: result,
        /// kunid, kunrechntraegerid, kzusadrid, error, warning.
        /// </summary>
        public async Task<(string? auftragsId, string? kunid, string? kunrechntraegerid, string? kzusadrid, string? text, string? text2)> Createauftrag2Async(
            DbContext context,
            string p_Firmaid,
            string p_Aufregid,
            string p_Aufkjahr,
            decimal p_Aufnummer,
            DateTime p_Datum,
            string p_Kunid,
            string p_Kunrechntraegerid,
            string p_Kzusadrid,
            string p_Vktransportid,
            string p_Waehrid,
            string p_Errorstring,
            string p_Warningstring,
            decimal? p_Commit
         )
        {
            Devart.Data.Oracle.OracleParameter? outAufid = null;
            Devart.Data.Oracle.OracleParameter? outKunid = null;
            Devart.Data.Oracle.OracleParameter? outKunrechntraegerid = null;
            Devart.Data.Oracle.OracleParameter? outKuzusadrid = null;
            Devart.Data.Oracle.OracleParameter? outErrorstring = null;
            Devart.Data.Oracle.OracleParameter? outWarningstring = null;

            // Thirteen parameters after the return value. p_Waehrid is the only one not present in
            // Createauftrag3Async.
            await PackageCall("Createauftrag2", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outAufid) // returns string
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Aufregid", Devart.Data.Oracle.OracleDbType.Char, p_Aufregid)
                .AddInParam("p_Aufkjahr", Devart.Data.Oracle.OracleDbType.Char, p_Aufkjahr)
                .AddInParam("p_Aufnummer", Devart.Data.Oracle.OracleDbType.Number, p_Aufnummer)
                .AddInParam("p_Datum", Devart.Data.Oracle.OracleDbType.Date, p_Datum)
                .AddInOutParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, p_Kunid, out outKunid)
                .AddInOutParam("p_Kunrechntraegerid", Devart.Data.Oracle.OracleDbType.Char, p_Kunrechntraegerid, out outKunrechntraegerid)
                .AddInOutParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.Char, p_Kzusadrid, out outKuzusadrid)
                .AddInParam("p_Vktransportid", Devart.Data.Oracle.OracleDbType.Char, p_Vktransportid)
                .AddInParam("p_Waehrid", Devart.Data.Oracle.OracleDbType.Char, p_Waehrid)
                .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outErrorstring)
                .AddInOutParam("p_Warningstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Warningstring, out outWarningstring)
                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (outAufid.AsNullableString(),
                    outKunid.AsNullableString(),
                    outKunrechntraegerid.AsNullableString(),
                    outKuzusadrid.AsNullableString(),
                    outErrorstring.AsNullableString(),
                    outWarningstring.AsNullableString()
                    );
        }


        /// <summary>
        /// Returns the member's Number result for one order. The decimal? is passed through as is,
        /// so any interpretation of its value is left to the caller.
        /// </summary>
        public async Task<decimal?> ExistmengereserviertAsync(
        DbContext context,
        string p_Aufid)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            await PackageCall("Existmengereserviert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Aufid)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        /// <summary>
        /// All three ID inputs use the overload with the extra 14. The result is the member's
        /// number for the combination of order, p_Depotid and p_Stplid.
        /// </summary>
        public async Task<decimal?> ExistpackstueckmengeAsync(
        DbContext context,
        string p_Aufid,
        string p_Depotid,
        string p_Stplid)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            await PackageCall("Existpackstueckmenge", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Aufid)
                .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Depotid)
                .AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Stplid)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //GetaddAuftragbewegungpreisrabatte       
        //  PROCEDURE GetaddAuftragbewegungpreisrabatte (
        //p_preis IN NUMBER, 
        //p_warenrabatt IN NUMBER, 
        //p_rabatt1 IN NUMBER,
        //p_rabatt2 IN NUMBER, 
        //p_rabatt3 IN NUMBER, 
        //p_rabatt4 IN NUMBER, 
        //p_rabatt5 IN NUMBER,
        //p_absrabatt IN NUMBER, 
        //p_sprid IN VARCHAR2,
        //v_warenrabatt in out number,
        //v_preisrabatt1 in out number, 
        //v_preisrabatt2 in out number,
        //v_preisrabatt3 in out number, 
        //v_preisrabatt4 in out number, 
        //v_preisrabatt5 in out number,
        //v_herkunftrabatttyp in out number, 
        //v_herkunftpreistyp in out number,
        //v_kunzuschlag1 in out number, 
        //v_kunzuschlag2 in out number,
        //v_aufbewzeilenrabattabsow in out number, 
        //v_aufbewzeilenrabattabshw in out number, 
        //p_errorstring in out VARCHAR2);
        public async Task<(
                    bool? returnValue,
                    decimal? v_Warenrabatt,
                    decimal? v_Preisrabatt1,
                    decimal? v_Preisrabatt2,
                    decimal? v_Preisrabatt3,
                    decimal? v_Preisrabatt4,
                    decimal? v_Preisrabatt5,
                    decimal? v_Herkunftrabatttyp,
                    decimal? v_Herkunftpreistyp,
                    decimal? v_Kunzuschlag1,
                    decimal? v_Kunzuschlag2,
                    decimal? v_Aufbewzeilenrabattabsow,
                    decimal? v_Aufbewzeilenrabattabshw,
                    string? p_Errorstring
                   )>
        GetaddaufbewegungpreisrabatteAsync(
            DbContext context,
            decimal p_Preis,
            decimal p_Warenrabatt,
            decimal p_Rabatt1,
            decimal p_Rabatt2,
            decimal p_Rabatt3,
            decimal p_Rabatt4,
            decimal p_Rabatt5,
            decimal p_Absrabatt,
            string p_Sprid,
            decimal p_V_Warenrabatt,
            decimal p_V_Preisrabatt1,
            decimal p_V_Preisrabatt2,
            decimal p_V_Preisrabatt3,
            decimal p_V_Preisrabatt4,
            decimal p_V_Preisrabatt5,
            decimal p_V_Herkunftrabatttyp,
            decimal p_V_Herkunftpreistyp,
            decimal p_V_Kunzuschlag1,
            decimal p_V_Kunzuschlag2,
            decimal p_V_Aufbewzeilenrabattabsow,
            decimal p_V_Aufbewzeilenrabattabshw,
            string p_Errorstring
            )
        {
            // Sends a price, seven discount inputs and p_Sprid, plus twelve in-out numbers and an
            // in-out error text. It returns a fourteen-element tuple: the Boolean function result
            // first, then the twelve numbers in registration order, then the error text. Because
            // the twelve values are in-out, callers must supply a starting value for each, and
            // whatever the member leaves replaces it.
            Devart.Data.Oracle.OracleParameter? returnValue = null;

            // One holder per in-out value. The declaration order here, the registration order in
            // the chain and the read order in the tuple all match, so any new value has to be
            // added in all three places.
            Devart.Data.Oracle.OracleParameter? outV_Warenrabatt = null;
            Devart.Data.Oracle.OracleParameter? outV_Preisrabatt1 = null;
            Devart.Data.Oracle.OracleParameter? outV_Preisrabatt2 = null;
            Devart.Data.Oracle.OracleParameter? outV_Preisrabatt3 = null;
            Devart.Data.Oracle.OracleParameter? outV_Preisrabatt4 = null;
            Devart.Data.Oracle.OracleParameter? outV_Preisrabatt5 = null;
            Devart.Data.Oracle.OracleParameter? outV_Herkunftrabatttyp = null;
            Devart.Data.Oracle.OracleParameter? outV_Herkunftpreistyp = null;
            Devart.Data.Oracle.OracleParameter? outV_Kunzuschlag1 = null;
            Devart.Data.Oracle.OracleParameter? outV_Kunzuschlag2 = null;
            Devart.Data.Oracle.OracleParameter? outV_Aufbewzeilenrabattabsow = null;
            Devart.Data.Oracle.OracleParameter? outV_Aufbewzeilenrabattabshw = null;
            // The error text is the last element. This member has no warning channel, unlike the
            // add and create calls.
            Devart.Data.Oracle.OracleParameter? outP_Errorstring = null;

            // The function result is registered as OracleDbType.Boolean and is read back with
            // AsNullableBool, the only Boolean result in the class.
            await PackageCall("Getaddaufbewegungpreisrabatte", context)
              .AddReturnParam(Devart.Data.Oracle.OracleDbType.Boolean, out returnValue)            // returns bool
              .AddInParam("p_Preis", Devart.Data.Oracle.OracleDbType.Number, p_Preis)
              .AddInParam("p_Warenrabatt", Devart.Data.Oracle.OracleDbType.Number, p_Warenrabatt)
              .AddInParam("p_Rabatt1", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt1)
              .AddInParam("p_Rabatt2", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt2)
              .AddInParam("p_Rabatt3", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt3)
              .AddInParam("p_Rabatt4", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt4)
              .AddInParam("p_Rabatt5", Devart.Data.Oracle.OracleDbType.Number, p_Rabatt5)
              .AddInParam("p_Absrabatt", Devart.Data.Oracle.OracleDbType.Number, p_Absrabatt)
              .AddInParam("p_Sprid", Devart.Data.Oracle.OracleDbType.Char, p_Sprid)
              .AddInOutParam("p_V_Warenrabatt", Devart.Data.Oracle.OracleDbType.Number, p_V_Warenrabatt, out outV_Warenrabatt)
              .AddInOutParam("p_V_Preisrabatt1", Devart.Data.Oracle.OracleDbType.Number, p_V_Preisrabatt1, out outV_Preisrabatt1)
              .AddInOutParam("p_V_Preisrabatt2", Devart.Data.Oracle.OracleDbType.Number, p_V_Preisrabatt2, out outV_Preisrabatt2)
              .AddInOutParam("p_V_Preisrabatt3", Devart.Data.Oracle.OracleDbType.Number, p_V_Preisrabatt3, out outV_Preisrabatt3)
              .AddInOutParam("p_V_Preisrabatt4", Devart.Data.Oracle.OracleDbType.Number, p_V_Preisrabatt4, out outV_Preisrabatt4)
              .AddInOutParam("p_V_Preisrabatt5", Devart.Data.Oracle.OracleDbType.Number, p_V_Preisrabatt5, out outV_Preisrabatt5)
              .AddInOutParam("p_V_Herkunftrabatttyp", Devart.Data.Oracle.OracleDbType.Number, p_V_Herkunftrabatttyp, out outV_Herkunftrabatttyp)
              .AddInOutParam("p_V_Herkunftpreistyp", Devart.Data.Oracle.OracleDbType.Number, p_V_Herkunftpreistyp, out outV_Herkunftpreistyp)
              .AddInOutParam("p_V_Kunzuschlag1", Devart.Data.Oracle.OracleDbType.Number, p_V_Kunzuschlag1, out outV_Kunzuschlag1)
              .AddInOutParam("p_V_Kunzuschlag2", Devart.Data.Oracle.OracleDbType.Number, p_V_Kunzuschlag2, out outV_Kunzuschlag2)
              .AddInOutParam("p_V_Aufbewzeilenrabattabsow", Devart.Data.Oracle.OracleDbType.Number, p_V_Aufbewzeilenrabattabsow, out outV_Aufbewzeilenrabattabsow)
              .AddInOutParam("p_V_Aufbewzeilenrabattabshw", Devart.Data.Oracle.OracleDbType.Number, p_V_Aufbewzeilenrabattabshw, out outV_Aufbewzeilenrabattabshw)
              .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.VarChar, p_Errorstring, out outP_Errorstring)
              .ExecuteAsync();

            // Read order mirrors the registration order. All twelve numbers are decimal?, so a
            // reordering on one side only would swap values between elements without any compiler
            // error.
            return (returnValue.AsNullableBool(),
                    outV_Warenrabatt.AsNullableDecimal(),
                    outV_Preisrabatt1.AsNullableDecimal(),
                    outV_Preisrabatt2.AsNullableDecimal(),
                    outV_Preisrabatt3.AsNullableDecimal(),
                    outV_Preisrabatt4.AsNullableDecimal(),
                    outV_Preisrabatt5.AsNullableDecimal(),
                    outV_Herkunftrabatttyp.AsNullableDecimal(),
                    outV_Herkunftpreistyp.AsNullableDecimal(),
                    outV_Kunzuschlag1.AsNullableDecimal(),
                    outV_Kunzuschlag2.AsNullableDecimal(),
                    outV_Aufbewzeilenrabattabsow.AsNullableDecimal(),
                    outV_Aufbewzeilenrabattabshw.AsNullableDecimal(),
                    outP_Errorstring.AsNullableString()
                    );
        }


        //Getanzahllieferungen
        //  FUNCTION getanzahllieferungen (
        //p_aufid IN VARCHAR2
        //) RETURN varchar2;
        public async Task<string?> GetanzahllieferungenAsync(
            DbContext context,
            string p_Aufid)
        {
            // Returns the function's VARCHAR2 result, registered as VarChar, for one order ID. The
            // value comes back as a string and is not parsed here.
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            await PackageCall("Getanzahllieferungen", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        /// <summary>
        /// p_Dokument is sent as a Number and p_Id as a Char ID. The result is read as Char, like
        /// the ID-returning calls.
        /// </summary>
        public async Task<string?> GetaufbewkwterminAsync(
        DbContext context,
        string p_Firmaid,
        decimal p_Dokument,
        string p_Id)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;


            await PackageCall("Getaufbewkwtermin", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outReturn) // returns string
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Dokument", Devart.Data.Oracle.OracleDbType.Number, p_Dokument)
                .AddInParam("p_Id", Devart.Data.Oracle.OracleDbType.Char, p_Id)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        //Getaufbewmengereserviert
        //  FUNCTION getaufbewmengereserviert (
        //       p_aufbewid IN VARCHAR2
        //    ) RETURN NUMBER;

        public async Task<decimal?> GetaufbewmengereserviertAsync(
            DbContext context,
            string p_Aufbewid)
        {
            // Number result of Getaufbewmengereserviert for a single p_Aufbewid, returned as
            // decimal?.
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            await PackageCall("Getaufbewmengereserviert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //Getaufbewmengeverfuegbar
        //  FUNCTION getaufbewmengeverfuegbar (
        //       p_aufbewid IN VARCHAR2
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufbewmengeverfuegbarAsync(
        DbContext context,
        string p_Aufbewid)
        {
            // Counterpart of GetaufbewmengereserviertAsync, with the same single input and Number
            // result, targeting Getaufbewmengeverfuegbar.
            Devart.Data.Oracle.OracleParameter? outReturn = null;


            await PackageCall("Getaufbewmengeverfuegbar", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .ExecuteAsync();
            return outReturn.AsNullableDecimal();

        }


        //Getaufbewstatusreserviert
        //  FUNCTION getaufbewstatusreserviert (
        //       p_aufbewid IN VARCHAR2,
        //       p_filtermodus in number
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufbewstatusreserviertAsync(
        DbContext context,
        string p_Aufbewid,
        decimal? p_Filtermodus)
        {
            // p_Filtermodus is nullable and forwarded as given. This wrapper and the next three
            // share one shape and differ only in member name and in whether the ID is p_Aufbewid
            // or p_Aufid.
            Devart.Data.Oracle.OracleParameter? outReturn = null;


            await PackageCall("Getaufbewstatusreserviert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Filtermodus", Devart.Data.Oracle.OracleDbType.Number, p_Filtermodus)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //  FUNCTION getaufbewstatusverfuegbar (
        //       p_aufbewid  IN VARCHAR2,
        //       p_filtermodus in number
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufbewstatusverfuegbarAsync(
        DbContext context,
        string p_Aufbewid,
        decimal? p_Filtermodus)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Same parameters and Number result as GetaufbewstatusreserviertAsync; only the member
            // name differs.
            await PackageCall("Getaufbewstatusverfuegbar", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Filtermodus", Devart.Data.Oracle.OracleDbType.Number, p_Filtermodus)
                .ExecuteAsync();
            return outReturn.AsNullableDecimal();

        }


        //Getaufstatusreserviert
        //  FUNCTION getaufstatusreserviert (
        //       p_aufid IN VARCHAR2,
        //       p_filtermodus in number    
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufstatusreserviertAsync(
        DbContext context,
        string p_Aufid,
        decimal? p_Filtermodus)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
            // Keyed by p_Aufid instead of p_Aufbewid, and without the extra 14 that the other
            // single-order lookups pass.
            await PackageCall("Getaufstatusreserviert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Filtermodus", Devart.Data.Oracle.OracleDbType.Number, p_Filtermodus)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //  FUNCTION getaufstatusverfuegbar (
        //       p_aufid  IN VARCHAR2,
        //    p_filtermodus in number
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufstatusverfuegbarAsync(
        DbContext context,
        string p_Aufid,
        decimal? p_Filtermodus)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
            // Same shape as GetaufstatusreserviertAsync with a different member name.
            await PackageCall("Getaufstatusverfuegbar", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Filtermodus", Devart.Data.Oracle.OracleDbType.Number, p_Filtermodus)
                .ExecuteAsync();
            return outReturn.AsNullableDecimal();
        }

        //GetaufstustatusreserviertAsync
        //  FUNCTION getaufstustatusreserviert (
        //       p_aufstuid  IN VARCHAR2,
        //    p_aufbewid  IN VARCHAR2,
        //    p_mengeoffen number
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufstustatusreserviertAsync(
        DbContext context,
        string p_Aufstuid,
        string p_Aufbewid,
        decimal p_Mengeoffen)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
            // Takes two IDs and a non-nullable p_Mengeoffen, so callers always supply a quantity.
            // The result is returned as decimal?.
            await PackageCall("Getaufstustatusreserviert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufstuid", Devart.Data.Oracle.OracleDbType.Char, p_Aufstuid)
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Mengeoffen", Devart.Data.Oracle.OracleDbType.Number, p_Mengeoffen)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }
        //GetaufstustatusverfuegbarAsync
        //    FUNCTION getaufstustatusverfuegbar (
        //       p_aufstuid  IN VARCHAR2,
        //    p_aufbewid  IN VARCHAR2,
        //    p_mengeoffen number
        //    ) RETURN NUMBER;
        public async Task<decimal?> GetaufstustatusverfuegbarAsync(
        DbContext context,
        string p_Aufstuid,
        string p_Aufbewid,
        decimal p_Mengeoffen)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
            // Counterpart of GetaufstustatusreserviertAsync with identical inputs, targeting
            // Getaufstustatusverfuegbar.
            await PackageCall("Getaufstustatusverfuegbar", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufstuid", Devart.Data.Oracle.OracleDbType.Char, p_Aufstuid)
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Mengeoffen", Devart.Data.Oracle.OracleDbType.Number, p_Mengeoffen)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }


        public async Task<string?> GetlieferadressenAsync(
        DbContext context,
        string p_Aufid)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // The VARCHAR2 result is registered as VarChar and returned unchanged as a string.
            await PackageCall("Getlieferadressen", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        /// <summary>
        /// p_Pos and p_Field are numbers that select what the member returns for the order. Their
        /// valid ranges belong to the database member and are not checked here.
        /// </summary>
        public async Task<string?> GetlieferungAsync(
        DbContext context,
        string p_Aufid,
         decimal p_Pos,
        decimal p_Field)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
 
            await PackageCall("Getlieferung", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Pos", Devart.Data.Oracle.OracleDbType.Number, p_Pos)
                .AddInParam("p_Field", Devart.Data.Oracle.OracleDbType.Number, p_Field)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        //  FUNCTION getmassid4berechnung (
        //       p_massid IN VARCHAR2,
        //       p_massidvpk1 IN VARCHAR2,
        //       p_massidvpk2 IN VARCHAR2,
        //       p_preismass IN NUMBER
        //    ) RETURN VARCHAR2;
        public async Task<string?> Getmassid4berechnungAsync(
        DbContext context,
        string p_Massid,
        string p_Massidvpk1,
        string p_Massidvpk2,
        decimal p_Preismass)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Sends p_Massid, the two vpk IDs and p_Preismass, and returns the member's result
            // read as Char, although the signature above declares VARCHAR2.
            await PackageCall("Getmassid4berechnung", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Char, out outReturn) // returns string
                .AddInParam("p_Massid", Devart.Data.Oracle.OracleDbType.Char, p_Massid)
                .AddInParam("p_Massidvpk1", Devart.Data.Oracle.OracleDbType.Char, p_Massidvpk1)
                .AddInParam("p_Massidvpk2", Devart.Data.Oracle.OracleDbType.Char, p_Massidvpk2)
                .AddInParam("p_Preismass", Devart.Data.Oracle.OracleDbType.Number, p_Preismass)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        //  FUNCTION getmenge4berechnung (
        //      p_menge IN NUMBER,
        //      p_mengevpk1 IN NUMBER,
        //      p_mengevpk2 IN NUMBER,
        //      p_massidvpk1 IN VARCHAR2,
        //      p_massidvpk2 IN VARCHAR2,
        //      p_preismass IN NUMBER,
        //      p_preisistgesamtpreis IN NUMBER
        //   ) RETURN NUMBER;
        public async Task<decimal?> Getmenge4berechnungAsync(
        DbContext context,
        decimal p_Menge,
        decimal p_Mengevpk1,
        decimal p_Mengevpk2,
        string p_Massidvpk1,
        string p_Massidvpk2,
        decimal p_Preismass,
        decimal p_Preisistgesamtpreis)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Seven inputs in the order of the signature above. p_Preisistgesamtpreis is bound as
            // a Number like the quantities, so the caller passes it as a decimal.
            await PackageCall("Getmenge4berechnung", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                .AddInParam("p_Mengevpk1", Devart.Data.Oracle.OracleDbType.Number, p_Mengevpk1)
                .AddInParam("p_Mengevpk2", Devart.Data.Oracle.OracleDbType.Number, p_Mengevpk2)
                .AddInParam("p_Massidvpk1", Devart.Data.Oracle.OracleDbType.Char, p_Massidvpk1)
                .AddInParam("p_Massidvpk2", Devart.Data.Oracle.OracleDbType.Char, p_Massidvpk2)
                .AddInParam("p_Preismass", Devart.Data.Oracle.OracleDbType.Number, p_Preismass)
                .AddInParam("p_Preisistgesamtpreis", Devart.Data.Oracle.OracleDbType.Number, p_Preisistgesamtpreis)

                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //GetmengereserviertAsync
        //  FUNCTION getmengereserviert (
        //   p_aufbewid IN VARCHAR2,
        //    p_resdetmodus in number
        //) RETURN NUMBER;
        public async Task<decimal?> GetmengereserviertAsync(
        DbContext context,
        string p_Aufbewid,
         decimal p_Resdetmodus)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
 
            // p_Resdetmodus is non-nullable here, unlike the nullable p_Filtermodus of the status
            // wrappers.
            await PackageCall("Getmengereserviert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufbewid", Devart.Data.Oracle.OracleDbType.Char, p_Aufbewid)
                .AddInParam("p_Resdetmodus", Devart.Data.Oracle.OracleDbType.Number, p_Resdetmodus)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //GetoffenerwarenwertAsync
        //  FUNCTION getoffenerwarenwert (
        //       p_aufid IN VARCHAR2,
        //    p_hauptwaehrung in number
        //) RETURN NUMBER;
        public async Task<decimal?> GetoffenerwarenwertAsync(
        DbContext context,
        string p_Aufid,
        int? p_Hauptwaehrung)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;
 
            // p_Hauptwaehrung is an int? but is bound as OracleDbType.Number like the decimal
            // inputs elsewhere. p_Aufid uses the overload with the extra 14.
            await PackageCall("Getoffenerwarenwert", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, 14, p_Aufid)
                .AddInParam("p_Hauptwaehrung", Devart.Data.Oracle.OracleDbType.Number, p_Hauptwaehrung)
                .ExecuteAsync();

            return outReturn.AsNullableDecimal();
        }

        //GettermineAsync
        //  FUNCTION gettermine (
        //       p_aufid IN VARCHAR2
        //    ) RETURN VARCHAR2;
        public async Task<string?> GettermineAsync(
        DbContext context,
        string p_Aufid)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // VARCHAR2 result for one order, returned as a string without any parsing.
            await PackageCall("Gettermine", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        //GettourenAsync
        //  FUNCTION gettouren (
        //           p_aufid IN VARCHAR2,
        //       p_firmaid IN VARCHAR2,
        //       p_tourrestmengegenerieren in number
        //    ) RETURN VARCHAR2;
        public async Task<string?> GettourenAsync(
        DbContext context,
        string p_Aufid,
        string p_Firmaid,
        decimal? p_Tourrestmengegenerieren)
        {
            // p_Tourrestmengegenerieren is a decimal? and is forwarded as given. The result is the
            // member's VARCHAR2 value.
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            await PackageCall("Gettouren", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Tourrestmengegenerieren", Devart.Data.Oracle.OracleDbType.Number, p_Tourrestmengegenerieren)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }


        //ReplacekundendatenAsync
        //  FUNCTION replacekundendaten (
        //       p_kunid IN VARCHAR2,
        //    p_txttext IN VARCHAR2,
        //    p_kombi IN boolean
        //) RETURN VARCHAR2;
        public async Task<string?> ReplacekundendatenAsync(
        DbContext context,
        string p_Kunid,
        string p_Txttext,
        bool? p_Kombi)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Sends p_Txttext with p_Kunid and a nullable p_Kombi bound as Boolean, and returns
            // the member's VARCHAR2 result. p_Txttext is an input only and C# strings are
            // immutable, so callers must use the returned value.
            await PackageCall("Replacekundendaten", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, p_Kunid)
                .AddInParam("p_Txttext", Devart.Data.Oracle.OracleDbType.VarChar, p_Txttext)
                .AddInParam("p_Kombi", Devart.Data.Oracle.OracleDbType.Boolean, p_Kombi)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }

        //  FUNCTION replacekunliefadrdaten (
        //       p_kunid IN VARCHAR2,
        //    p_kzusadrid IN VARCHAR2,
        //    p_txttext IN VARCHAR2
        //) RETURN VARCHAR2;
        public async Task<string?> ReplacekunliefadrdatenAsync(
        DbContext context,
        string p_Kunid,
        string p_Kzusadrid,
        string p_Txttext)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Takes both p_Kunid and p_Kzusadrid and no p_Kombi flag; otherwise it has the same
            // shape as ReplacekundendatenAsync.
            await PackageCall("Replacekunliefadrdaten", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Kunid", Devart.Data.Oracle.OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.Char, p_Kzusadrid)
                .AddInParam("p_Txttext", Devart.Data.Oracle.OracleDbType.VarChar, p_Txttext)
                .ExecuteAsync();

            return outReturn.AsNullableString();
        }


        //  FUNCTION replacekunliefdaten (
        //       p_kzusadrid IN VARCHAR2,
        //    p_txttext IN VARCHAR2,
        //    p_kombi IN boolean
        //) RETURN VARCHAR2;
        public async Task<string?> ReplacekunliefdatenAsync(
        DbContext context,
        string p_Kzusadrid,
        string p_Txttext,
        bool? p_Kombi)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Keyed by p_Kzusadrid alone, with p_Kombi bound as Boolean as in
            // ReplacekundendatenAsync.
            await PackageCall("Replacekunliefdaten", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out outReturn) // returns string
                .AddInParam("p_Kzusadrid", Devart.Data.Oracle.OracleDbType.Char, p_Kzusadrid)
                .AddInParam("p_Txttext", Devart.Data.Oracle.OracleDbType.VarChar, p_Txttext)
                .AddInParam("p_Kombi", Devart.Data.Oracle.OracleDbType.Boolean, p_Kombi)
                .ExecuteAsync();
            return outReturn.AsNullableString();
        }

        //  FUNCTION resizerx566auftraege (
        //       p_aufregid IN VARCHAR2,
        //    p_aufkjahr IN VARCHAR2,
        //    p_aufnummer IN NUMBER
        //) RETURN NUMBER;
        public async Task<int?> Resizerx566auftraegeAsync(
         DbContext context,
        string p_Aufregid,
        string p_Aufkjahr,
        int p_Aufnummer)
        {
            Devart.Data.Oracle.OracleParameter? outReturn = null;

            // Takes an int p_Aufnummer, bound as Number. The Number result is converted with
            // AsNullableInt rather than AsNullableDecimal, so the method returns int?.
            await PackageCall("Resizerx566auftraege", context)
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out outReturn) // returns decimal
                .AddInParam("p_Aufregid", Devart.Data.Oracle.OracleDbType.Char, p_Aufregid)
                .AddInParam("p_Aufkjahr", Devart.Data.Oracle.OracleDbType.Char, p_Aufkjahr)
                .AddInParam("p_Aufnummer", Devart.Data.Oracle.OracleDbType.Number, p_Aufnummer)
                .ExecuteAsync();

            return outReturn.AsNullableInt();
        }
 
 
        //SetvertreterAsync
        // PROCEDURE setvertreter (
        //     p_aufid IN VARCHAR2,
        //     p_vertrid IN VARCHAR2,
        //     p_provisionsliste IN NUMBER,
        //     p_commit IN NUMBER
        // );
        public async Task SetvertreterAsync(
        DbContext context,
        string p_Aufid,
        string p_Vertrid,
        decimal p_Provisionsliste,
        decimal p_Commit)
        {
            // Like AddmessageAsync, this registers no return value. p_Commit is a non-nullable
            // decimal here, so callers always pass an explicit number.
            await PackageCall("Setvertreter", context)
                .AddInParam("p_Aufid", Devart.Data.Oracle.OracleDbType.Char, p_Aufid)
                .AddInParam("p_Vertrid", Devart.Data.Oracle.OracleDbType.Char, p_Vertrid)
                .AddInParam("p_Provisionsliste", Devart.Data.Oracle.OracleDbType.Number, p_Provisionsliste)
                .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                .ExecuteAsync();
        }
    }
}
