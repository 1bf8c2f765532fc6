/*
 * Calls the database function Getprodstatusreserviert with a p_Prodid and a nullable p_Modus
 * number, and returns the numeric status as decimal?.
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
        public async Task<decimal?> GetprodstatusreserviertAsync(DbContext context, string p_Prodid, decimal? p_Modus)
        {
            OracleParameter p_Tmpstatus;
            // GetprodstatusverfuegbarAsync sends exactly the same inputs, and only the routine
            // name string differs, so the two names must be kept distinct.
            await PackageCall("Getprodstatusreserviert", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpstatus)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                .ExecuteAsync();

            return p_Tmpstatus.AsNullableDecimal();
        }
    }
}
