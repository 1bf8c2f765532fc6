/*
 * Calls the database function Get_Verbundene_Best_Datum with one id. It returns the date it yields
 * as DateTime?, read from the Date return parameter after the awaited call.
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
        public async Task<DateTime?> Get_Verbundene_Best_DatumAsync(DbContext context, string p_Prodid)
        {
            OracleParameter p_Tmpdatum;
            await PackageCall("Get_Verbundene_Best_Datum", context)
                .AddReturnParam(OracleDbType.Date, out p_Tmpdatum)
                .AddInParam("p_Prodid", OracleDbType.VarChar, p_Prodid)
                .ExecuteAsync();

            return p_Tmpdatum.AsNullableDateTime();
        }
    }
}
