/*
 * Calls the database function Getlastarbschid with one id, p_Arbschid, bound as VarChar, and
 * returns the string it gives back, or null.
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
        public async Task<string> GetlastarbschidAsync(DbContext context, string p_Arbschid)
        {
            OracleParameter p_Tmpcode;
            // The routine name has no Async suffix; only the C# method carries it.
            await PackageCall("Getlastarbschid", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmpcode)
                .AddInParam("p_Arbschid", OracleDbType.VarChar, p_Arbschid)
                .ExecuteAsync();

            return p_Tmpcode.AsNullableString();
        }
    }
}
