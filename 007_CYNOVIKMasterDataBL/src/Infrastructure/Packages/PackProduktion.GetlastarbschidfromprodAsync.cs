/*
 * Calls the database function Getlastarbschidfromprod with a p_Prodid bound as VarChar, and
 * returns its string result, which may be null.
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
        public async Task<string> GetlastarbschidfromprodAsync(DbContext context, string p_Prodid)
        {
            OracleParameter p_Tmparbschid;
            // This takes a p_Prodid where GetlastarbschidAsync takes a p_Arbschid; both read back
            // a VarChar.
            await PackageCall("Getlastarbschidfromprod", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmparbschid)
                .AddInParam("p_Prodid", OracleDbType.VarChar, p_Prodid)
                .ExecuteAsync();

            return p_Tmparbschid.AsNullableString();
        }
    }
}
