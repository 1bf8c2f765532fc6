/*
 * Runs the database procedure Deleteallprodlagerbuchungen for one id, with a nullable p_Umbuchung
 * number, and returns nothing. The task completes when ExecuteAsync does.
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
        public async Task DeleteallprodlagerbuchungenAsync(DbContext context, string p_Prodid, decimal? p_Umbuchung)
        {
            await PackageCall("Deleteallprodlagerbuchungen", context)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .AddInParam("p_Umbuchung", OracleDbType.Number, p_Umbuchung)
                .ExecuteAsync();

        }
    }
}
