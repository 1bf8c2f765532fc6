/*
 * Runs the database procedure Setprodstuid4delete with one p_Prodstuid, bound as Char with no
 * length argument, and returns no value. Getprodstuid4deleteAsync calls the routine with the same
 * stem, which reads a Char back.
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
        public async Task Setprodstuid4deleteAsync(DbContext context, string p_Prodstuid)
        {
            await PackageCall("Setprodstuid4delete", context)
                .AddInParam("p_Prodstuid", OracleDbType.Char, p_Prodstuid)
                .ExecuteAsync();

        }
    }
}
