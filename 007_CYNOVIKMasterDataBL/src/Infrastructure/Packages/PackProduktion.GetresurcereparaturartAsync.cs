/*
 * Calls the database function Getresurcereparaturart with a non-nullable number, p_Rscrepart, and
 * a p_Sprid. It returns the VarChar result as a nullable string.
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
        public async Task<string> GetresurcereparaturartAsync(DbContext context, decimal p_Rscrepart, string p_Sprid)
        {
            OracleParameter p_Tmp;
            await PackageCall("Getresurcereparaturart", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmp)
                .AddInParam("p_Rscrepart", OracleDbType.Number, p_Rscrepart)
                .AddInParam("p_Sprid", OracleDbType.VarChar, p_Sprid)
                .ExecuteAsync();

            return p_Tmp.AsNullableString();
        }
    }
}
