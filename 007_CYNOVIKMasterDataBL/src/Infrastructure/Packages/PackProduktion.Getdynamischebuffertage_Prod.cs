/*
 * Calls the database function Getdynamischebuffertage_Prod with a company id and two dates, and
 * returns its number as decimal?. The counterpart with the _Best suffix takes identical inputs, so
 * editing the name string silently switches routines.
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
        public async Task<decimal?> Getdynamischebuffertage_ProdAsync(DbContext context, string p_Firmaid, DateTime p_Datum1, DateTime p_Datum2)
        {
            OracleParameter p_Tmpbuffertage;
            await PackageCall("Getdynamischebuffertage_Prod", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpbuffertage)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Datum1", OracleDbType.Date, p_Datum1)
                .AddInParam("p_Datum2", OracleDbType.Date, p_Datum2)
                .ExecuteAsync();

            return p_Tmpbuffertage.AsNullableDecimal();
        }
    }
}
