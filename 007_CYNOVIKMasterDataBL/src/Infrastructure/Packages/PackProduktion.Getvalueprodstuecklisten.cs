/*
 * Calls the database function Getvalueprodstuecklisten with a p_Prodstuid and a p_Sprid, and
 * returns the VarChar result as a nullable string.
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
        public async Task<string> GetvalueprodstuecklistenAsync(DbContext context, string p_Prodstuid, string p_Sprid)
        {
            OracleParameter p_Tmpvalueprodstu;
            await PackageCall("Getvalueprodstuecklisten", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmpvalueprodstu)
                .AddInParam("p_Prodstuid", OracleDbType.Char, 14, p_Prodstuid)
                .AddInParam("p_Sprid", OracleDbType.Char, p_Sprid)
                .ExecuteAsync();

            return p_Tmpvalueprodstu.AsNullableString();
        }
    }
}
