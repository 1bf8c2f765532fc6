/*
 * Calls the database function Createstuarb with company, p_Stuid and p_Arbschrittid ids, an
 * ordering number and a commit flag. It returns the function's Char result together with the error
 * and warning strings read back after the call.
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
        public async Task<(string returnValue, string Errorstring, string Warningstring)> CreatestuarbAsync(DbContext context, string p_Firmaid, string p_Stuid, string p_Arbschrittid,
                                                                                                      int p_Stuarbreihenfolge, string p_Errorstring, string p_Warningstring, int? p_Commit)
        {
            OracleParameter p_Tmpnr, out_p_Errorstring, out_p_Warningstring;
            await PackageCall("Createstuarb", context)
                .AddReturnParam(OracleDbType.Char, out p_Tmpnr)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Stuid", OracleDbType.Char, p_Stuid)
                .AddInParam("p_Arbschrittid", OracleDbType.Char, p_Arbschrittid)
                .AddInParam("p_Stuarbreihenfolge", OracleDbType.Number, p_Stuarbreihenfolge)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out out_p_Errorstring)
                .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out out_p_Warningstring)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (p_Tmpnr.AsNullableString(), out_p_Errorstring.AsNullableString(), out_p_Warningstring.AsNullableString());
        }
    }
}
