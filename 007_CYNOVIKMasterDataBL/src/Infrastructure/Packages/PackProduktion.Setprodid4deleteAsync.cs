/*
 * Runs the database procedure Setprodid4delete with one p_Prodid bound as Char, and returns
 * nothing. Getprodid4deleteAsync calls the Get routine with the same stem, which takes no inputs.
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
        public async Task Setprodid4deleteAsync(DbContext context, string p_Prodid)
        {
            await PackageCall("Setprodid4delete", context)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .ExecuteAsync();

        }
    }
}
