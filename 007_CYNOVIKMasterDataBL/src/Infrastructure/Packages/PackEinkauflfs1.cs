/*
 * Exposes routines of the Oracle package "PackEinkauflfs1" as async C# methods. Each public method
 * gets a new call object from PackageCall, which binds the package name, the routine name, the
 * caller's DbContext and the user ID resolved from that context. The method then chains its
 * parameter bindings, awaits execution and, where the routine has outputs, reads them back into a
 * tuple. Function results come first in each tuple, followed by in-out values in binding order.
 * The class keeps no state between calls except the injected user resolver; the caller owns the
 * DbContext.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public class PackEinkauflfs1 : IPackEinkauflfs1
    {
        /// <summary>
        /// Injected through the constructor and used once per call to turn the given context into a
        /// user ID, so the ID always follows whichever context the caller passes in.
        /// </summary>
        protected readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;

        public PackEinkauflfs1(JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds a fresh call object on every use, so bindings from one method never carry over
        /// into another call.
        /// </summary>
        private JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall PackageCall(
                string name,
                Microsoft.EntityFrameworkCore.DbContext context)
        {
            return new JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall(
                "PackEinkauflfs1",
                name,
                context,
                _CurrentUserResolverService.GetUserID(context)
            );
        }

        /// <summary>
        /// Calls the routine "Createeklfs" as a function and returns seven values: the function
        /// result, then the written-back values of p_Liefid, p_Liefrechntraegerid, p_Lzusadrid,
        /// p_Depotid and p_Gegendepotid, and finally p_Errorstring. Arguments bound only as input,
        /// such as p_Firmaid or p_Dokdatum, are not returned, so the tuple positions don't match
        /// the argument order.
        /// </summary>
        public async System.Threading.Tasks.Task<System.ValueTuple<string, string, string, string, string, string, string>> CreateeklfsAsync(
                Microsoft.EntityFrameworkCore.DbContext context,
                string p_Firmaid,
                string p_Ekschabid,
                string p_Liefid,
                string p_Liefrechntraegerid,
                string p_Lzusadrid,
                string p_Ektransportid,
                System.DateTime p_Dokdatum,
                string p_Doknummer,
                string p_Depotid,
                string p_Gegendepotid,
                string p_Benid,
                string p_Errorstring)
        {
            // Despite its name, this variable holds the call builder, not the ID; the ID is read
            // from _p_Eklfsid after execution. The five in-out ID parameters are bound with a size
            // of 14, while p_Errorstring is bound as NVarChar without a size argument.
            var p_Eklfsid = PackageCall("Createeklfs", context)
                    .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out Devart.Data.Oracle.OracleParameter _p_Eklfsid)
                    .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                    .AddInParam("p_Ekschabid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ekschabid)
                    .AddInOutParam("p_Liefid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Liefid, out Devart.Data.Oracle.OracleParameter _p_Liefid)
                    .AddInOutParam("p_Liefrechntraegerid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Liefrechntraegerid, out Devart.Data.Oracle.OracleParameter _p_Liefrechntraegerid)
                    .AddInOutParam("p_Lzusadrid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Lzusadrid, out Devart.Data.Oracle.OracleParameter _p_Lzusadrid)
                    .AddInParam("p_Ektransportid", Devart.Data.Oracle.OracleDbType.VarChar, p_Ektransportid)
                    .AddInParam("p_Dokdatum", Devart.Data.Oracle.OracleDbType.Date, p_Dokdatum)
                    .AddInParam("p_Doknummer", Devart.Data.Oracle.OracleDbType.VarChar, p_Doknummer)
                    .AddInOutParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Depotid, out Devart.Data.Oracle.OracleParameter _p_Depotid)
                    .AddInOutParam("p_Gegendepotid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Gegendepotid, out Devart.Data.Oracle.OracleParameter _p_Gegendepotid)
                    .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.VarChar, p_Benid)
                    .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NVarChar, p_Errorstring, out Devart.Data.Oracle.OracleParameter _p_Errorstring)
                ;
            // The out parameters captured above are read only after this await completes, since
            // the database fills them during execution.
            await p_Eklfsid.ExecuteAsync();
            // AsNullableString is applied to every output, so each tuple element is a string that
            // may be null.
            return (
                _p_Eklfsid.AsNullableString(),
                _p_Liefid.AsNullableString(),
                _p_Liefrechntraegerid.AsNullableString(),
                _p_Lzusadrid.AsNullableString(),
                _p_Depotid.AsNullableString(),
                _p_Gegendepotid.AsNullableString(),
                _p_Errorstring.AsNullableString()
            );
        }

        /// <summary>
        /// Calls the routine "Createeklfsbew" with article, matrix and the two quantities and
        /// returns the function result followed by p_Errorstring. In this variant p_Commit is a
        /// nullable int.
        /// </summary>
        public async System.Threading.Tasks.Task<System.ValueTuple<string, string>> Createeklfsbew1Async(
                Microsoft.EntityFrameworkCore.DbContext context,
                string p_Firmaid,
                string p_Eklfsid,
                string p_Artid,
                string p_Artmatrixid,
                decimal p_Mengevpk1,
                decimal p_Menge,
                string p_Benid,
                string p_Errorstring,
                int? p_Commit)
        {
            // p_Commit is bound after the in-out p_Errorstring, matching its position in the
            // method signature.
            var p_Beweid = PackageCall("Createeklfsbew", context)
                    .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out Devart.Data.Oracle.OracleParameter _p_Beweid)
                    .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                    .AddInParam("p_Eklfsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Eklfsid)
                    .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                    .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artmatrixid)
                    .AddInParam("p_Mengevpk1", Devart.Data.Oracle.OracleDbType.Number, p_Mengevpk1)
                    .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                    .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.VarChar, p_Benid)
                    .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NVarChar, p_Errorstring, out Devart.Data.Oracle.OracleParameter _p_Errorstring)
                    .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                ;
            await p_Beweid.ExecuteAsync();
            return (
                _p_Beweid.AsNullableString(),
                _p_Errorstring.AsNullableString()
            );
        }

        /// <summary>
        /// Targets the same routine name as Createeklfsbew1Async but also binds p_Seriennummer,
        /// p_Depotid and p_Stplid, and takes a non-nullable p_Commit. The two methods differ only
        /// in which arguments they send; the returned pair has the same shape in both.
        /// </summary>
        public async System.Threading.Tasks.Task<System.ValueTuple<string, string>> Createeklfsbew2Async(
                Microsoft.EntityFrameworkCore.DbContext context,
                string p_Firmaid,
                string p_Eklfsid,
                string p_Artid,
                string p_Artmatrixid,
                string p_Seriennummer,
                decimal p_Mengevpk1,
                decimal p_Menge,
                string p_Depotid,
                string p_Stplid,
                string p_Benid,
                string p_Errorstring,
                int p_Commit)
        {
            // The same name is passed to PackageCall as in the other variant, so the routine to
            // run is chosen only by the set of bound arguments.
            var p_Beweid = PackageCall("Createeklfsbew", context)
                    .AddReturnParam(Devart.Data.Oracle.OracleDbType.VarChar, out Devart.Data.Oracle.OracleParameter _p_Beweid)
                    .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, p_Firmaid)
                    .AddInParam("p_Eklfsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Eklfsid)
                    .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
                    .AddInParam("p_Artmatrixid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artmatrixid)
                    .AddInParam("p_Seriennummer", Devart.Data.Oracle.OracleDbType.VarChar, p_Seriennummer)
                    .AddInParam("p_Mengevpk1", Devart.Data.Oracle.OracleDbType.Number, p_Mengevpk1)
                    .AddInParam("p_Menge", Devart.Data.Oracle.OracleDbType.Number, p_Menge)
                    .AddInParam("p_Depotid", Devart.Data.Oracle.OracleDbType.VarChar, p_Depotid)
                    .AddInParam("p_Stplid", Devart.Data.Oracle.OracleDbType.VarChar, p_Stplid)
                    .AddInParam("p_Benid", Devart.Data.Oracle.OracleDbType.VarChar, p_Benid)
                    .AddInOutParam("p_Errorstring", Devart.Data.Oracle.OracleDbType.NVarChar, p_Errorstring, out Devart.Data.Oracle.OracleParameter _p_Errorstring)
                    .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                ;
            await p_Beweid.ExecuteAsync();
            return (
                _p_Beweid.AsNullableString(),
                _p_Errorstring.AsNullableString()
            );
        }

        /// <summary>
        /// Runs "Openclosetextbew" as a procedure with an ID and two nullable numbers. Nothing is
        /// read back, so the task completes without a value.
        /// </summary>
        public async System.Threading.Tasks.Task OpenclosetextbewAsync(
                Microsoft.EntityFrameworkCore.DbContext context,
                string p_Eklfsid,
                decimal? p_Openclose,
                decimal? p_Commit)
        {
            // The builder isn't stored because no output parameter has to be read after execution.
            await PackageCall("Openclosetextbew", context)
                    .AddInParam("p_Eklfsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Eklfsid)
                    .AddInParam("p_Openclose", Devart.Data.Oracle.OracleDbType.Number, p_Openclose)
                    .AddInParam("p_Commit", Devart.Data.Oracle.OracleDbType.Number, p_Commit)
                    .ExecuteAsync();
        }

        /// <summary>
        /// Runs "Snbeiekmitaufverknuepfen" with a firm ID and document ID. It returns nothing.
        /// </summary>
        public async System.Threading.Tasks.Task SnbeiekmitaufverknuepfenAsync(
                Microsoft.EntityFrameworkCore.DbContext context,
                string p_Firmaid,
                string p_Dokid)
        {
            // Unlike the other methods, these input bindings pass explicit sizes, 3 for p_Firmaid
            // and 14 for p_Dokid.
            await PackageCall("Snbeiekmitaufverknuepfen", context)
                    .AddInParam("p_Firmaid", Devart.Data.Oracle.OracleDbType.VarChar, 3, p_Firmaid)
                    .AddInParam("p_Dokid", Devart.Data.Oracle.OracleDbType.VarChar, 14, p_Dokid)
                    .ExecuteAsync();
        }

        /// <summary>
        /// Runs "Updateeklfs" for a single ID, with no outputs and no commit argument.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateeklfsAsync(
                Microsoft.EntityFrameworkCore.DbContext context,
                string p_Eklfsid)
        {
            await PackageCall("Updateeklfs", context)
                    .AddInParam("p_Eklfsid", Devart.Data.Oracle.OracleDbType.VarChar, p_Eklfsid)
                    .ExecuteAsync();
        }
    }
}
