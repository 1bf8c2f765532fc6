/*
 * Runs the database procedure Repair_Prodmengeein with no inputs and no result. The only values it
 * receives are the context and the user id that PackageCall supplies.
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
        public async Task Repair_ProdmengeeinAsync(DbContext context)
        {
            await PackageCall("Repair_Prodmengeein", context)
                .ExecuteAsync();

        }
    }
}
