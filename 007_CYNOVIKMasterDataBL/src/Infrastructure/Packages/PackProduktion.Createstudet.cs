/*
 * Calls the database function Createstudet with company, p_Stuid, article and p_Massid ids, a
 * quantity, a quantity kind, an ordering number, error and warning strings and a commit flag. It
 * returns the Char function result plus the error and warning texts as the database leaves them.
 * The tuple names packageResultId and error differ from those of the other create methods, but
 * they sit in the same positions.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Devart.Data.Oracle;
using System;
using System.Data.Common;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackProduktion : IPackProduktion
    {
        public async Task<(string packageResultId, string error, string Warningstring)> CreatestudetAsync(DbContext context, string p_Firmaid, string p_Stuid, string p_Artid, string p_Massid,
                                                                                                      decimal p_Studetmenge, int p_Studetmengeart, int p_Studetreihenfolge, string p_Errorstring, string p_Warningstring, int? p_Commit)
        {
            OracleParameter p_Tmpnr, out_p_Errorstring, out_p_Warningstring;
            await PackageCall("Createstudet", context)
                .AddReturnParam(OracleDbType.Char, out p_Tmpnr)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Stuid", OracleDbType.Char, p_Stuid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
                .AddInParam("p_Studetmenge", OracleDbType.Float, p_Studetmenge)
                .AddInParam("p_Studetmengeart", OracleDbType.Number, p_Studetmengeart)
                .AddInParam("p_Studetreihenfolge", OracleDbType.Number, p_Studetreihenfolge)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out out_p_Errorstring)
                .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out out_p_Warningstring)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (p_Tmpnr.AsNullableString(), out_p_Errorstring.AsNullableString(), out_p_Warningstring.AsNullableString());
        }
    }
}
