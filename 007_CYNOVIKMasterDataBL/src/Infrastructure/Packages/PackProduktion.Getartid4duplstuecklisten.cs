/*
 * Calls the database function Getartid4duplstuecklisten with a company id and returns the string
 * it yields, which may be null.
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
        public async Task<string> Getartid4duplstuecklistenAsync(DbContext context, string p_Firmaid)
        {
            OracleParameter p_Tmpartid;
            await PackageCall("Getartid4duplstuecklisten", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmpartid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .ExecuteAsync();

            return p_Tmpartid.AsNullableString();
        }
    }
}
