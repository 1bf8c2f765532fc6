/*
 * Calls the database function Getstandardbuffertage_Prod with a company id and a non-nullable
 * p_Buffer number, and returns the numeric result as decimal?.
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
        public async Task<decimal?> Getstandardbuffertage_ProdAsync(DbContext context, string p_Firmaid, decimal p_Buffer)
        {
            OracleParameter p_Tmpbuffertage;
            // The return parameter is added first and read after ExecuteAsync, the order that
            // every function call in this class follows.
            await PackageCall("Getstandardbuffertage_Prod", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpbuffertage)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Buffer", OracleDbType.Number, p_Buffer)
                .ExecuteAsync();

            return p_Tmpbuffertage.AsNullableDecimal();
        }
    }
}
