/*
 * Calls the database function Getprodid4delete with no inputs and returns its result, bound as
 * Char, as a nullable string.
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
        public async Task<string> Getprodid4deleteAsync(DbContext context)
        {
            OracleParameter p_Tmpprodid;
            // Only the return parameter is added; the context and the user id come from
            // PackageCall.
            await PackageCall("Getprodid4delete", context)
                .AddReturnParam(OracleDbType.Char, out p_Tmpprodid)
                .ExecuteAsync();

            return p_Tmpprodid.AsNullableString();
        }
    }
}
