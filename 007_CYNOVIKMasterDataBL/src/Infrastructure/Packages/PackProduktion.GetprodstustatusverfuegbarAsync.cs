/*
 * Calls the database function Getprodstustatusverfuegbar with one p_Prodstuid and returns its
 * numeric result as decimal?, which may be null.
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
        public async Task<decimal?> GetprodstustatusverfuegbarAsync(DbContext context, string p_Prodstuid)
        {
            OracleParameter p_Tmpstatus;
            // The inputs match GetprodstustatusreserviertAsync exactly; the routine name string is
            // the only difference between the two calls.
            await PackageCall("Getprodstustatusverfuegbar", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpstatus)
                .AddInParam("p_Prodstuid", OracleDbType.Char, p_Prodstuid)
                .ExecuteAsync();

            return p_Tmpstatus.AsNullableDecimal();
        }
    }
}
