/*
 * Wraps routines of the serial-number database package as async C# methods, each of which runs one
 * call through PackageCall on the DbContext it is given. Every method follows the same path: bind
 * a return parameter first, then named input parameters, await ExecuteAsync, and only then read
 * the bound return value as a nullable .NET type. The four toner-change methods also bind p_Info
 * as an in/out parameter and return its value after the call. These methods share no local state
 * with one another.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackSeriennummern : IPackSeriennummern
    {
        /// <summary>
        /// Calls the routine Getzaehlertypenzaehlerstand and returns its numeric result, or null,
        /// as a nullable decimal.
        /// </summary>
        public async Task<decimal?> GetzaehlertypenzaehlerstandAsync(DbContext context,
            string p_Snid,
            decimal p_Sntonertyp,
            DateTime p_Datum,
            decimal p_Zeitraum,
            bool p_Includecolor)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            // p_Datum is bound as TimeStamp, so the time of day is passed along. The color flag is
            // bound as an Oracle Boolean rather than a number.
            await PackageCall("Getzaehlertypenzaehlerstand", context)
     .AddReturnParam(OracleDbType.Number, out returnParam)
         .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
         .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
        .AddInParam("p_Datum", OracleDbType.TimeStamp, p_Datum)
        .AddInParam("p_Zeitraum", OracleDbType.Number, p_Zeitraum)
        .AddInParam("p_Includecolor", OracleDbType.Boolean, p_Includecolor)
        .ExecuteAsync();

            // The return parameter holds a value only after ExecuteAsync has completed, so it is
            // read here and not earlier.
            return returnParam.AsNullableDecimal();
        }
        /// <summary>
        /// Asks the database routine Istodo88392aktiv for a yes/no answer about one company id. The
        /// answer comes back as a nullable bool, so callers must also handle null.
        /// </summary>
        public async Task<bool?> Istodo88392aktivAsync(DbContext context,
            string p_Firmaid)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            await PackageCall("Istodo88392aktiv", context)
     .AddReturnParam(OracleDbType.Boolean, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
         .ExecuteAsync();

            return returnParam.AsNullableBool();
        }
        /// <summary>
        /// Works like Istodo88392aktivAsync but calls Isverwaltungsninbestellung.
        /// </summary>
        public async Task<bool?> IsverwaltungsninbestellungAsync(DbContext context,
            string p_Firmaid)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            await PackageCall("Isverwaltungsninbestellung", context)
     .AddReturnParam(OracleDbType.Boolean, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
         .ExecuteAsync();

            return returnParam.AsNullableBool();
        }
        /// <summary>
        /// Variant of the automatic toner change that also passes p_Berechnetonerstand. Both
        /// variants call the same database routine name and differ only in the parameters they
        /// bind.
        /// </summary>
        public async Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselautomatisch1Async(DbContext context,
            string p_Firmaid,
            string p_Snid,
            decimal p_Sntonertyp,
            decimal p_Berechnetonerstand,
            decimal p_Tonerstand,
            DateTime? p_Datum,
            string p_Benid,
            string p_Info,
            decimal? p_Commit)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            // Receives the out binding for p_Info from AddInOutParam below. It is read after the
            // call, so any value the routine writes back to p_Info reaches the caller.
            var p_InfoParam = new OracleParameter(); // Out Parameter

            // Both p_Datum and p_Commit are nullable here. p_Datum is bound as Date, unlike the
            // TimeStamp binding used for the counter query.
            await PackageCall("Tonerwechselautomatisch", context)
     .AddReturnParam(OracleDbType.Char, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
         .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
         .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
        .AddInParam("p_Berechnetonerstand", OracleDbType.Number, p_Berechnetonerstand)
        .AddInParam("p_Tonerstand", OracleDbType.Number, p_Tonerstand)
        .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
        .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
        .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_InfoParam)
        .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
        .ExecuteAsync();

            // The tuple pairs the function's Char return value with the p_Info value after the
            // call. The second element comes from p_Info, whatever its tuple name suggests.
            var result = returnParam.AsNullableString();
            var p_InfoResult = p_InfoParam.AsNullableString();
            return (result, p_InfoResult);
        }
        /// <summary>
        /// Same call as Tonerwechselautomatisch1Async without p_Berechnetonerstand, so the database
        /// routine receives one input fewer.
        /// </summary>
        public async Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselautomatisch2Async(DbContext context,
            string p_Firmaid,
            string p_Snid,
            decimal p_Sntonertyp,
            decimal p_Tonerstand,
            DateTime? p_Datum,
            string p_Benid,
            string p_Info,
            decimal? p_Commit)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            var p_InfoParam = new OracleParameter(); // Out Parameter

            await PackageCall("Tonerwechselautomatisch", context)
     .AddReturnParam(OracleDbType.Char, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
         .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
         .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
        .AddInParam("p_Tonerstand", OracleDbType.Number, p_Tonerstand)
        .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
        .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
        .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_InfoParam)
        .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
        .ExecuteAsync();

            var result = returnParam.AsNullableString();
            var p_InfoResult = p_InfoParam.AsNullableString();
            return (result, p_InfoResult);
        }
        /// <summary>
        /// Manual toner change for a company, serial number and toner type. Like the automatic
        /// variants, it returns the routine's result together with p_Info read back after the call.
        /// </summary>
        public async Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselmanuell1Async(DbContext context,
            string p_Firmaid,
            string p_Snid,
            decimal p_Sntonertyp,
            DateTime? p_Datum,
            string p_Benid,
            string p_Info,
            decimal? p_Commit)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            var p_InfoParam = new OracleParameter(); // Out Parameter

            // Here the Char parameters carry explicit sizes: 3 for p_Firmaid and 14 for p_Snid and
            // p_Benid.
            await PackageCall("Tonerwechselmanuell", context)
     .AddReturnParam(OracleDbType.Char, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
         .AddInParam("p_Snid", OracleDbType.Char, 14, p_Snid)
         .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
        .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
        .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
        .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_InfoParam)
        .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
        .ExecuteAsync();

            var result = returnParam.AsNullableString();
            var p_InfoResult = p_InfoParam.AsNullableString();
            return (result, p_InfoResult);
        }
        /// <summary>
        /// Manual variant without p_Firmaid that adds p_Changesn. It calls the same routine name as
        /// Tonerwechselmanuell1Async.
        /// </summary>
        public async Task<(string RetCsntonerwechselid, string RetCsntonercounterid)> Tonerwechselmanuell2Async(DbContext context,
            string p_Snid,
            decimal p_Sntonertyp,
            DateTime? p_Datum,
            string p_Benid,
            string p_Info,
            decimal? p_Changesn,
            decimal? p_Commit)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            var p_InfoParam = new OracleParameter(); // Out Parameter

            // p_Changesn is bound between p_Info and p_Commit, and both nullable numbers are
            // passed as they are.
            await PackageCall("Tonerwechselmanuell", context)
     .AddReturnParam(OracleDbType.Char, out returnParam)
         .AddInParam("p_Snid", OracleDbType.Char, 14, p_Snid)
         .AddInParam("p_Sntonertyp", OracleDbType.Number, p_Sntonertyp)
        .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
        .AddInParam("p_Benid", OracleDbType.Char, 14, p_Benid)
        .AddInOutParam("p_Info", OracleDbType.VarChar, p_Info, out p_InfoParam)
        .AddInParam("p_Changesn", OracleDbType.Number, p_Changesn)
        .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
        .ExecuteAsync();

            var result = returnParam.AsNullableString();
            var p_InfoResult = p_InfoParam.AsNullableString();
            return (result, p_InfoResult);
        }
        /// <summary>
        /// Runs Updateseriennummernsummen for one company and returns the routine's numeric result.
        /// </summary>
        public async Task<decimal?> UpdateseriennummernsummenAsync(DbContext context,
            string p_Firmaid)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            // p_Firmaid is bound as Char with size 3, the same size used in the other sized
            // company-id bindings in this file.
            await PackageCall("Updateseriennummernsummen", context)
     .AddReturnParam(OracleDbType.Number, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
         .ExecuteAsync();

            return returnParam.AsNullableDecimal();
        }
        /// <summary>
        /// Restricts the sum update to one article by adding p_Artid to the company id.
        /// </summary>
        public async Task<decimal?> Updatesnsummen_ArtikelAsync(DbContext context,
            string p_Firmaid,
            string p_Artid)
        {
            // Parameter Return
            var returnParam = new OracleParameter();

            // p_Artid is bound as Char with size 14, the same size used for serial number and user
            // ids above.
            await PackageCall("Updatesnsummen_Artikel", context)
     .AddReturnParam(OracleDbType.Number, out returnParam)
         .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
         .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
         .ExecuteAsync();

            return returnParam.AsNullableDecimal();
        }
    }
}
