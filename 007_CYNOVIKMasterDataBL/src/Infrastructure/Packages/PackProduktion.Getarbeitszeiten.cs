/*
 * Calls the database function Getarbeitszeiten for one company id and returns its numeric result
 * as decimal?, which may be null.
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
        public async Task<decimal?> GetarbeitszeitenAsync(DbContext context, string p_Firmaid)
        {
            OracleParameter p_Tmpnr;
            await PackageCall("Getarbeitszeiten", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpnr)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .ExecuteAsync();

            return p_Tmpnr.AsNullableDecimal();
        }
    }
}
