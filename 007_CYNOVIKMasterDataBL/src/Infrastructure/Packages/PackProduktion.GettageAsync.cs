/*
 * Calls the database function Gettage with a company id, a from-date, a to-date and a p_Liefid,
 * and returns its number as decimal?.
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
        public async Task<decimal?> GettageAsync(DbContext context, string p_Firmaid, DateTime p_Datumvon, DateTime p_Datumbis, string p_Liefid)
        {
            OracleParameter p_Tmptage;
            await PackageCall("Gettage", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmptage)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Datumvon", OracleDbType.Date, p_Datumvon)
                .AddInParam("p_Datumbis", OracleDbType.Date, p_Datumbis)
                .AddInParam("p_Liefid", OracleDbType.VarChar, p_Liefid)
                .ExecuteAsync();

            return p_Tmptage.AsNullableDecimal();
        }
    }
}
