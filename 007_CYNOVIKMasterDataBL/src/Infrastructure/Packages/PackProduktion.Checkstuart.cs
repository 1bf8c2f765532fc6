/*
 * Calls the database function Checkstuart with a company id and an article id, both bound as Char,
 * and returns its numeric result as a nullable decimal.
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
        public async Task<decimal?> CheckstuartAsync(DbContext context, string p_Firmaid, string p_Artid)
        {
            OracleParameter p_Tmpnr;
            // Both inputs use Char without a length argument, unlike the bindings with 3 and 14 in
            // other methods of this class.
            await PackageCall("Checkstuart", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpnr)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .ExecuteAsync();

            return p_Tmpnr.AsNullableDecimal();
        }
    }
}
