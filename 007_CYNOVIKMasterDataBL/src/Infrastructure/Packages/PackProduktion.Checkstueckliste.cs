/*
 * Calls the database function Checkstueckliste with p_Stuid, two nullable level numbers and a
 * result string, and returns the function's text result.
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
        public async Task<string> CheckstuecklisteAsync(DbContext context, string p_Stuid, int? p_Maxebene, int? p_Aktebene, string p_Result)
        {
            OracleParameter p_Tmp;
            await PackageCall("Checkstueckliste", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Stuid", OracleDbType.Char, 14, p_Stuid)
                .AddInParam("p_Maxebene", OracleDbType.Number, p_Maxebene)
                .AddInParam("p_Aktebene", OracleDbType.Number, p_Aktebene)
                .AddInParam("p_Result", OracleDbType.VarChar, p_Result)
                .ExecuteAsync();

            return p_Tmp.AsNullableString();
        }
    }
}
