/*
 * Calls the database function Existreservierung with an id and a nullable p_Includeladelisten
 * number. It returns the numeric result as decimal?, so callers must allow for null.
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
        public async Task<decimal?> ExistreservierungAsync(DbContext context, string p_Prodid, decimal? p_Includeladelisten)
        {
            OracleParameter p_Tmp;
            await PackageCall("Existreservierung", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmp)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .AddInParam("p_Includeladelisten", OracleDbType.Number, p_Includeladelisten)
                .ExecuteAsync();

            return p_Tmp.AsNullableDecimal();
        }
    }
}
