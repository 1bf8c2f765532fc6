/*
 * Runs the database procedure Deleteallprodstu for a single id and returns no value. The id is
 * bound as Char with the extra argument 14.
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
        public async Task DeleteallprodstuAsync(DbContext context, string p_Prodstuid)
        {
            // The routine name passed here is Deleteallprodstu, without the Async suffix of the C#
            // method. That string is what selects the routine that runs.
            await PackageCall("Deleteallprodstu", context)
                .AddInParam("p_Prodstuid", OracleDbType.Char, 14, p_Prodstuid)
                .ExecuteAsync();

        }
    }
}
