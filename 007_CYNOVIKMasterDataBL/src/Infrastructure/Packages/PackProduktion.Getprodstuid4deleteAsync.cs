/*
 * Calls the database function Getprodstuid4delete with no inputs and returns its Char result as a
 * nullable string.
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
        public async Task<string> Getprodstuid4deleteAsync(DbContext context)
        {
            OracleParameter p_Tmpprodstuid;
            // The shape matches Getprodid4deleteAsync: a single Char return parameter and no
            // inputs.
            await PackageCall("Getprodstuid4delete", context)
                .AddReturnParam(OracleDbType.Char, out p_Tmpprodstuid)
                .ExecuteAsync();

            return p_Tmpprodstuid.AsNullableString();
        }
    }
}
