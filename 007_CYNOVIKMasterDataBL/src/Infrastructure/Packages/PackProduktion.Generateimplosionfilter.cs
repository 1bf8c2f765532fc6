/*
 * Runs the database procedure Generateimplosionfilter and returns nothing. It passes two strings,
 * p_Tmprepdatkode and p_Tmprepcreatedate, along with an article id and a level number.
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
        public async Task GenerateimplosionfilterAsync(DbContext context, string p_Tmprepdatkode, string p_Tmprepcreatedate, string p_Artid, decimal p_Ebene)
        {
            await PackageCall("Generateimplosionfilter", context)
                .AddInParam("p_Tmprepdatkode", OracleDbType.VarChar, p_Tmprepdatkode)
                .AddInParam("p_Tmprepcreatedate", OracleDbType.VarChar, p_Tmprepcreatedate)
                .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
                .AddInParam("p_Ebene", OracleDbType.Number, p_Ebene)
                .ExecuteAsync();

        }
    }
}
