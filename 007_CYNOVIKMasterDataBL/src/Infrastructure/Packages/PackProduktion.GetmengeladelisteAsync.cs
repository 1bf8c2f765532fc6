/*
 * Calls the database function Getmengeladeliste for one p_Prodstuid and returns the numeric result
 * as decimal?, which callers must check for null.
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
        public async Task<decimal?> GetmengeladelisteAsync(DbContext context, string p_Prodstuid)
        {
            OracleParameter p_Tmpnr;
            await PackageCall("Getmengeladeliste", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpnr)
                .AddInParam("p_Prodstuid", OracleDbType.Char, p_Prodstuid)
                .ExecuteAsync();

            return p_Tmpnr.AsNullableDecimal();
        }
    }
}
