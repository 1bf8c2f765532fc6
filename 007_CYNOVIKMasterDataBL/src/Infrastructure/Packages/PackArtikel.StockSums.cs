/*
 * Exposes Oracle package routines as async C# methods that return a number or a string. Each
 * method opens a call through PackageCall with a routine name and the given DbContext, and
 * registers a result slot and its inputs on the returned builder. It then awaits ExecuteAsync and
 * converts the filled result parameter to decimal? or string?. The function-style methods register
 * a return slot before their inputs. The Proc methods add the same inputs and then a named output
 * parameter p_Menge. The overloads of one name differ only by whether p_Stplid is sent.
 */
using System.Linq.Expressions;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackArtikel : IPackArtikel
    {
        /// <summary>
        /// Calls Getartlagsummen in function style with eleven inputs, and the routine's numeric
        /// return value becomes the task's decimal? result.
        /// </summary>
        public async Task<decimal?> Getartlagsummen(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            string? p_Artmatrixid,
            string? p_Depotid,
            string? p_Firmaid,
            string? p_Artlagerbjahr,
            string? p_Artlagerstellplatz,
            string? p_Stplid,
            int p_Artlagerjahr,
            int p_Artlagermonat,
            int p_Artlagerkw,
            decimal p_Summenart)
        {
            // nameof yields the literal "Getartlagsummen", so renaming this C# method also changes
            // the routine name handed to PackageCall; both overloads of this name send the same
            // string.
            var _usage = PackageCall(nameof(Getartlagsummen), context);

            // Starts as null and is set through the out argument of AddReturnParam; it holds no
            // result until ExecuteAsync has run.
            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            // Each builder call is assigned back to _usage, so the chain keeps working whether the
            // builder returns itself or a new instance.
            _usage = _usage
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);

            // The third argument is the length handed to AddInParam: 14 here, 3 for p_Firmaid, 8
            // for p_Artlagerbjahr and 20 for p_Artlagerstellplatz; the values themselves are
            // nullable strings.
            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            _usage = _usage.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artmatrixid);
            _usage = _usage.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid);
            _usage = _usage.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid);
            _usage = _usage.AddInParam("p_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, 8, p_Artlagerbjahr);
            // p_Artlagerstellplatz is the only text input in this method sent as NVarChar rather
            // than VarChar.
            _usage = _usage.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.NVarChar, 20, p_Artlagerstellplatz);
            _usage = _usage.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Stplid);
            // The three int inputs and the decimal p_Summenart are sent as Number with no length
            // argument; an int such as 12 goes across as the numeric value 12.
            _usage = _usage.AddInParam("p_Artlagerjahr", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerjahr);
            _usage = _usage.AddInParam("p_Artlagermonat", Devart.Data.Oracle.OracleDbType.Number, p_Artlagermonat);
            _usage = _usage.AddInParam("p_Artlagerkw", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerkw);
            _usage = _usage.AddInParam("p_Summenart", Devart.Data.Oracle.OracleDbType.Number, p_Summenart);

            // The await completes only after the call has run; reading __p_Menge before this point
            // would see no result.
            await _usage.ExecuteAsync();

            // AsNullableDecimal converts the return parameter's value, and the method hands that
            // value back with no further check.
            return __p_Menge.AsNullableDecimal();
        }
        /// <summary>
        /// Same inputs in the same order as the eleven-argument Getartlagsummen, but the routine
        /// name sent is Getartlagsummen2. Getartlagsummen2Proc sends these same inputs under that
        /// name through an output parameter.
        /// </summary>
        public async Task<decimal?> Getartlagsummen2(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            string? p_Artmatrixid,
            string? p_Depotid,
            string? p_Firmaid,
            string? p_Artlagerbjahr,
            string? p_Artlagerstellplatz,
            string? p_Stplid,
            int p_Artlagerjahr,
            int p_Artlagermonat,
            int p_Artlagerkw,
            decimal p_Summenart)
        {
            var _usage = PackageCall(nameof(Getartlagsummen2), context);

            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            _usage = _usage
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);

            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            _usage = _usage.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artmatrixid);
            _usage = _usage.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid);
            _usage = _usage.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid);
            _usage = _usage.AddInParam("p_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, 8, p_Artlagerbjahr);
            _usage = _usage.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.NVarChar, 20, p_Artlagerstellplatz);
            _usage = _usage.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Stplid);
            _usage = _usage.AddInParam("p_Artlagerjahr", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerjahr);
            _usage = _usage.AddInParam("p_Artlagermonat", Devart.Data.Oracle.OracleDbType.Number, p_Artlagermonat);
            _usage = _usage.AddInParam("p_Artlagerkw", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerkw);
            _usage = _usage.AddInParam("p_Summenart", Devart.Data.Oracle.OracleDbType.Number, p_Summenart);

            await _usage.ExecuteAsync();

            return __p_Menge.AsNullableDecimal();
        }
        /// <summary>
        /// Overload without p_Stplid, taking ten inputs. Positional callers pass p_Artlagerjahr
        /// directly after p_Artlagerstellplatz here, one place earlier than in the eleven-argument
        /// form.
        /// </summary>
        public async Task<decimal?> Getartlagsummen2(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            string? p_Artmatrixid,
            string? p_Depotid,
            string? p_Firmaid,
            string? p_Artlagerbjahr,
            string? p_Artlagerstellplatz,
            int p_Artlagerjahr,
            int p_Artlagermonat,
            int p_Artlagerkw,
            decimal p_Summenart)
        {
            // Sends the same nameof string as the eleven-argument overload; the two calls differ
            // only in whether p_Stplid is registered below.
            var _usage = PackageCall(nameof(Getartlagsummen2), context);

            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            _usage = _usage
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);

            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            _usage = _usage.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artmatrixid);
            _usage = _usage.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid);
            _usage = _usage.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid);
            _usage = _usage.AddInParam("p_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, 8, p_Artlagerbjahr);
            _usage = _usage.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.NVarChar, 20, p_Artlagerstellplatz);
            _usage = _usage.AddInParam("p_Artlagerjahr", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerjahr);
            _usage = _usage.AddInParam("p_Artlagermonat", Devart.Data.Oracle.OracleDbType.Number, p_Artlagermonat);
            _usage = _usage.AddInParam("p_Artlagerkw", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerkw);
            _usage = _usage.AddInParam("p_Summenart", Devart.Data.Oracle.OracleDbType.Number, p_Summenart);

            await _usage.ExecuteAsync();

            return __p_Menge.AsNullableDecimal();
        }
        /// <summary>
        /// Procedure-style counterpart of Getartlagsummen2: no return slot is added, and the result
        /// comes back through the named output parameter p_Menge instead.
        /// </summary>
        public async Task<decimal?> Getartlagsummen2Proc(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            string? p_Artmatrixid,
            string? p_Depotid,
            string? p_Firmaid,
            string? p_Artlagerbjahr,
            string? p_Artlagerstellplatz,
            string? p_Stplid,
            int p_Artlagerjahr,
            int p_Artlagermonat,
            int p_Artlagerkw,
            decimal p_Summenart)
        {
            // A literal keeps the routine name at Getartlagsummen2 even though the C# name ends in
            // Proc; renaming this method does not change what is called.
            var _usage = PackageCall("Getartlagsummen2", context);

            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            _usage = _usage.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artmatrixid);
            _usage = _usage.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid);
            _usage = _usage.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid);
            _usage = _usage.AddInParam("p_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, 8, p_Artlagerbjahr);
            _usage = _usage.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.NVarChar, 20, p_Artlagerstellplatz);
            _usage = _usage.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Stplid);
            _usage = _usage.AddInParam("p_Artlagerjahr", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerjahr);
            _usage = _usage.AddInParam("p_Artlagermonat", Devart.Data.Oracle.OracleDbType.Number, p_Artlagermonat);
            _usage = _usage.AddInParam("p_Artlagerkw", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerkw);
            _usage = _usage.AddInParam("p_Summenart", Devart.Data.Oracle.OracleDbType.Number, p_Summenart);

            // Declared here because p_Menge is registered after all eleven inputs, unlike the
            // return slot that the function-style methods add first.
            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            _usage = _usage.AddOutParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);
            await _usage.ExecuteAsync();

            // Read only after ExecuteAsync has filled p_Menge, and converted to the same decimal?
            // shape as the function-style result.
            return __p_Menge.AsNullableDecimal();
        }
        /// <summary>
        /// Ten-argument overload of Getartlagsummen without p_Stplid; otherwise built the same way,
        /// with the return slot first and then the inputs.
        /// </summary>
        public async Task<decimal?> Getartlagsummen(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            string? p_Artmatrixid,
            string? p_Depotid,
            string? p_Firmaid,
            string? p_Artlagerbjahr,
            string? p_Artlagerstellplatz,
            int p_Artlagerjahr,
            int p_Artlagermonat,
            int p_Artlagerkw,
            decimal p_Summenart)
        {
            var _usage = PackageCall(nameof(Getartlagsummen), context);

            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            _usage = _usage
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);

            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            _usage = _usage.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artmatrixid);
            _usage = _usage.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid);
            _usage = _usage.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid);
            _usage = _usage.AddInParam("p_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, 8, p_Artlagerbjahr);
            _usage = _usage.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.NVarChar, 20, p_Artlagerstellplatz);
            _usage = _usage.AddInParam("p_Artlagerjahr", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerjahr);
            _usage = _usage.AddInParam("p_Artlagermonat", Devart.Data.Oracle.OracleDbType.Number, p_Artlagermonat);
            _usage = _usage.AddInParam("p_Artlagerkw", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerkw);
            _usage = _usage.AddInParam("p_Summenart", Devart.Data.Oracle.OracleDbType.Number, p_Summenart);

            await _usage.ExecuteAsync();

            return __p_Menge.AsNullableDecimal();
        }
        /// <summary>
        /// Procedure-style counterpart of the eleven-argument Getartlagsummen; the result arrives
        /// through the output parameter p_Menge rather than a return slot.
        /// </summary>
        public async Task<decimal?> GetartlagsummenProc(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            string? p_Artmatrixid,
            string? p_Depotid,
            string? p_Firmaid,
            string? p_Artlagerbjahr,
            string? p_Artlagerstellplatz,
            string? p_Stplid,
            int p_Artlagerjahr,
            int p_Artlagermonat,
            int p_Artlagerkw,
            decimal p_Summenart)
        {
            // The literal "Getartlagsummen" keeps the routine name independent of this method's C#
            // name.
            var _usage = PackageCall("Getartlagsummen", context);

            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            _usage = _usage.AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artmatrixid);
            _usage = _usage.AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid);
            _usage = _usage.AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid);
            _usage = _usage.AddInParam("p_Artlagerbjahr", Devart.Data.Oracle.OracleDbType.VarChar, 8, p_Artlagerbjahr);
            _usage = _usage.AddInParam("p_Artlagerstellplatz", Devart.Data.Oracle.OracleDbType.NVarChar, 20, p_Artlagerstellplatz);
            _usage = _usage.AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Stplid);
            _usage = _usage.AddInParam("p_Artlagerjahr", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerjahr);
            _usage = _usage.AddInParam("p_Artlagermonat", Devart.Data.Oracle.OracleDbType.Number, p_Artlagermonat);
            _usage = _usage.AddInParam("p_Artlagerkw", Devart.Data.Oracle.OracleDbType.Number, p_Artlagerkw);
            _usage = _usage.AddInParam("p_Summenart", Devart.Data.Oracle.OracleDbType.Number, p_Summenart);

            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            // p_Menge is added after p_Summenart, so it is the last parameter registered on this
            // call.
            _usage = _usage.AddOutParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);
            await _usage.ExecuteAsync();

            return __p_Menge.AsNullableDecimal();
        }
        /// <summary>
        /// Calls the routine with an article id, a nullable numeric p_Dokart and three codes, and
        /// returns its NVarChar return value as string?.
        /// </summary>
        public async Task<string?> Getartmassidalternativfromkode(Microsoft.EntityFrameworkCore.DbContext context,
            string? p_Artid,
            decimal? p_Dokart,
            string? p_Masskode1,
            string? p_Masskode2,
            string? p_Masskode3)
        {
            var _usage = PackageCall(nameof(Getartmassidalternativfromkode), context);

            Devart.Data.Oracle.OracleParameter? __p_Massidalternativ = null;
            // The return slot is NVarChar, unlike the Number slots of the other methods, so the
            // result is read with AsNullableString.
            _usage = _usage
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.NVarChar, out __p_Massidalternativ);

            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Artid);
            // p_Dokart is decimal?, so null can be sent here, unlike the non-nullable numeric
            // inputs of the Getartlagsummen methods.
            _usage = _usage.AddInParam("p_Dokart", Devart.Data.Oracle.OracleDbType.Number, p_Dokart);
            // The three code inputs carry no length argument, while p_Artid in this method is
            // still sent with length 14.
            _usage = _usage.AddInParam("p_Masskode1", Devart.Data.Oracle.OracleDbType.NVarChar, p_Masskode1);
            _usage = _usage.AddInParam("p_Masskode2", Devart.Data.Oracle.OracleDbType.NVarChar, p_Masskode2);
            _usage = _usage.AddInParam("p_Masskode3", Devart.Data.Oracle.OracleDbType.NVarChar, p_Masskode3);

            await _usage.ExecuteAsync();

            // Turns the filled return parameter into the method's string? result once ExecuteAsync
            // has completed.
            return __p_Massidalternativ.AsNullableString();
        }
        /// <summary>
        /// Takes three strings declared non-nullable, so the compiler warns when a caller passes
        /// null, and returns the routine's numeric return value as decimal?.
        /// </summary>
        public async Task<decimal?> Getbewgewichtnetto(Microsoft.EntityFrameworkCore.DbContext context,
            string p_Artid,
            string p_Massid,
            string p_Massidvpk1)
        {
            var _usage = PackageCall(nameof(Getbewgewichtnetto), context);

            Devart.Data.Oracle.OracleParameter? __p_Menge = null;
            _usage = _usage
                .AddReturnParam(Devart.Data.Oracle.OracleDbType.Number, out __p_Menge);

            // All three inputs are VarChar with no length argument, unlike p_Artid in the
            // Getartlagsummen methods, which is sent with length 14.
            _usage = _usage.AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid);
            _usage = _usage.AddInParam("p_Massid", Devart.Data.Oracle.OracleDbType.VarChar, p_Massid);
            _usage = _usage.AddInParam("p_Massidvpk1", Devart.Data.Oracle.OracleDbType.VarChar, p_Massidvpk1);

            await _usage.ExecuteAsync();

            // The result slot is again read only after ExecuteAsync and converted to decimal?, as
            // in the other numeric methods.
            return __p_Menge.AsNullableDecimal();
        }
    }
}
