/*
 * Calls the database function Getproduktionchecksum with a p_Prodid and a company id, and returns
 * the VarChar result as a nullable string.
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
        public async Task<string> GetproduktionchecksumAsync(DbContext context, string p_Prodid, string p_Firmaid)
        {
            OracleParameter p_Tmp;
            await PackageCall("Getproduktionchecksum", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .ExecuteAsync();

            return p_Tmp.AsNullableString();
        }
    }
}
