/*
 * Runs the database procedure Setimportproses with one p_Import number bound as Number, and
 * returns no value.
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
        public async Task SetimportprosesAsync(DbContext context, decimal p_Import)
        {
            // p_Import is a non-nullable decimal, so a value is always sent and never null.
            await PackageCall("Setimportproses", context)
                .AddInParam("p_Import", OracleDbType.Number, p_Import)
                .ExecuteAsync();

        }
    }
}
