/*
 * Calls the database function Getartlagerbjahr with company, article, p_Artmatrixid and depot ids,
 * and returns the string result, which may be null.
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
        public async Task<string> GetartlagerbjahrAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Artmatrixid, string p_Depotid)
        {
            OracleParameter p_Tmp;
            await PackageCall("Getartlagerbjahr", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
                .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
                .AddInParam("p_Depotid", OracleDbType.Char, 14, p_Depotid)
                .ExecuteAsync();

            return p_Tmp.AsNullableString();
        }
    }
}
