/*
 * Calls the database function Subtage with a company id, a date, a day count and a p_Liefid, and
 * returns the resulting date as DateTime?.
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
        public async Task<DateTime?> SubtageAsync(DbContext context, string p_Firmaid, DateTime p_Datum, decimal p_Tage, string p_Liefid)
        {
            OracleParameter p_Tmad;
            // The inputs are those of AddtageAsync without p_Klaid and p_Artid. p_Tage is a
            // non-nullable decimal, so fractional counts such as 1.5 can be passed.
            await PackageCall("Subtage", context)
                .AddReturnParam(OracleDbType.Date, out p_Tmad)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Tage", OracleDbType.Number, p_Tage)
                .AddInParam("p_Liefid", OracleDbType.VarChar, p_Liefid)
                .ExecuteAsync();

            return p_Tmad.AsNullableDateTime();
        }
    }
}
