/*
 * Calls the database function Getverbundenebestellkosten with a p_Prodid, a p_Bestbewid and a
 * p_Nurmaterialien number, and returns the numeric result as decimal?.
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
        public async Task<decimal?> GetverbundenebestellkostenAsync(DbContext context, string p_Prodid, string p_Bestbewid, decimal p_Nurmaterialien)
        {
            OracleParameter p_Tmpkosten;
            await PackageCall("Getverbundenebestellkosten", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpkosten)
                .AddInParam("p_Prodid", OracleDbType.VarChar, p_Prodid)
                .AddInParam("p_Bestbewid", OracleDbType.VarChar, p_Bestbewid)
                .AddInParam("p_Nurmaterialien", OracleDbType.Number, p_Nurmaterialien)
                .ExecuteAsync();

            return p_Tmpkosten.AsNullableDecimal();
        }
    }
}
