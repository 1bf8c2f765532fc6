/*
 * Runs the database procedure Job_Repair_Prodmengeein with a non-nullable p_Modus number and
 * returns no value. Repair_ProdmengeeinAsync calls a routine of similar name with no arguments.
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
        public async Task Job_Repair_ProdmengeeinAsync(DbContext context, decimal p_Modus)
        {
            // Any exception from ExecuteAsync reaches the caller through the awaited task.
            await PackageCall("Job_Repair_Prodmengeein", context)
                .AddInParam("p_Modus", OracleDbType.Number, p_Modus)
                .ExecuteAsync();

        }
    }
}
