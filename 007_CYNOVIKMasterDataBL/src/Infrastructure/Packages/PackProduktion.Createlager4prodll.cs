/*
 * Calls the database function Createlager4prodll with a single id bound as Char. It returns the
 * string the function produces, read from the return parameter after the awaited call, and may
 * return null.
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
        public async Task<string> Createlager4prodllAsync(DbContext context, string p_Vklfsid)
        {
            OracleParameter p_Tmp;
            await PackageCall("Createlager4prodll", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Vklfsid", OracleDbType.Char, p_Vklfsid)
                .ExecuteAsync();

            return p_Tmp.AsNullableString();
        }
    }
}
