/*
 * Calls the database function Getmengereservierung with a p_Prodstuid and a nullable
 * p_Includeladelisten number, and returns the numeric result as decimal?.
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
        public async Task<decimal?> GetmengereservierungAsync(DbContext context, string p_Prodstuid, decimal? p_Includeladelisten)
        {
            OracleParameter p_Tmpnr;
            await PackageCall("Getmengereservierung", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpnr)
                .AddInParam("p_Prodstuid", OracleDbType.Char, p_Prodstuid)
                .AddInParam("p_Includeladelisten", OracleDbType.Number, p_Includeladelisten)
                .ExecuteAsync();

            return p_Tmpnr.AsNullableDecimal();
        }
    }
}
