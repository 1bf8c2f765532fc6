/*
 * Calls the database function Addtage in the PackProduktion package and returns the date it
 * yields. It passes a company id, a start date, a day count and three further ids.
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
        public async Task<DateTime?> AddtageAsync(DbContext context, string p_Firmaid, DateTime p_Datum, decimal p_Tage, string p_Liefid, string p_Klaid, string p_Artid)
        {
            OracleParameter p_Tmad;
            // The return parameter is registered before the inputs. Its value is read only after
            // ExecuteAsync has been awaited, because the call is what fills it in.
            await PackageCall("Addtage", context)
                .AddReturnParam(OracleDbType.Date, out p_Tmad)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .AddInParam("p_Tage", OracleDbType.Number, p_Tage)
                .AddInParam("p_Liefid", OracleDbType.VarChar, p_Liefid)
                .AddInParam("p_Klaid", OracleDbType.VarChar, p_Klaid)
                .AddInParam("p_Artid", OracleDbType.VarChar, p_Artid)
                .ExecuteAsync();

            return p_Tmad.AsNullableDateTime();
        }
    }
}
