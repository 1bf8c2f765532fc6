/*
 * Calls the database function Checkartikel for one article id, two nullable level numbers and a
 * result string, and returns the text the function yields.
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
        public async Task<string> CheckartikelAsync(DbContext context, string p_Artid, int? p_Maxebene, int? p_Aktebene, string p_Result)
        {
            OracleParameter p_Tmp;
            await PackageCall("Checkartikel", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
                .AddInParam("p_Maxebene", OracleDbType.Number, p_Maxebene)
                .AddInParam("p_Aktebene", OracleDbType.Number, p_Aktebene)
                .AddInParam("p_Result", OracleDbType.VarChar, p_Result)
                .ExecuteAsync();

            // The value comes back through AsNullableString, so callers must allow for null.
            return p_Tmp.AsNullableString();
        }
    }
}
