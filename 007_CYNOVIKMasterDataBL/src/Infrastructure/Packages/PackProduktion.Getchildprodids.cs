/*
 * Calls the database function Getchildprodids for one id, bound as Char with the extra argument
 * 14. It returns the single string the function yields, not a collection, and callers must allow
 * for null.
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
        public async Task<string> GetchildprodidsAsync(DbContext context, string p_Prodid)
        {
            OracleParameter p_Tmp;
            await PackageCall("Getchildprodids", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
                .ExecuteAsync();

            return p_Tmp.AsNullableString();
        }
    }
}
