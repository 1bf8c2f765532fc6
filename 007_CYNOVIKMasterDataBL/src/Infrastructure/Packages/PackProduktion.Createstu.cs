/*
 * Calls the database function Createstu with ids, two description strings, error and warning
 * strings and a commit flag. It returns three strings: the function result, plus the error and
 * warning text as they stand after the call.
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
        public async Task<(string returnValue, string Errorstring, string Warningstring)> CreatestuAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Massid, string p_Beschr_De,
                                                                                                      string p_Beschr_It, string p_Errorstring, string p_Warningstring, int? p_Commit)
        {
            // There are three output handles: one for the return value and two for the in/out
            // error and warning parameters. The values sent out through those two are the caller's
            // p_Errorstring and p_Warningstring.
            OracleParameter p_Tmpnr, out_p_Errorstring, out_p_Warningstring;
            await PackageCall("Createstu", context)
                .AddReturnParam(OracleDbType.Char, out p_Tmpnr)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Massid", OracleDbType.Char, p_Massid)
                .AddInParam("p_Beschr_De", OracleDbType.VarChar, p_Beschr_De)
                .AddInParam("p_Beschr_It", OracleDbType.VarChar, p_Beschr_It)
                .AddInOutParam("p_Errorstring", OracleDbType.VarChar, p_Errorstring, out out_p_Errorstring)
                .AddInOutParam("p_Warningstring", OracleDbType.VarChar, p_Warningstring, out out_p_Warningstring)
                .AddInParam("p_Commit", OracleDbType.Number, p_Commit)
                .ExecuteAsync();

            return (p_Tmpnr.AsNullableString(), out_p_Errorstring.AsNullableString(), out_p_Warningstring.AsNullableString());
        }
    }
}
