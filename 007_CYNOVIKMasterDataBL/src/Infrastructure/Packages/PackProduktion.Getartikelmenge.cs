/*
 * Calls the database function Getartikelmenge with article, p_Artmatrixid, p_Proddepotid and
 * company ids and two dates. It returns the numeric result as decimal?, so callers must allow for
 * null.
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
        public async Task<decimal?> GetartikelmengeAsync(DbContext context, string p_Artid, string p_Artmatrixid, string p_Proddepotid, string p_Firmaid, DateTime p_Prodbeginn, DateTime p_Datum)
        {
            OracleParameter p_Tmpnr;
            await PackageCall("Getartikelmenge", context)
                .AddReturnParam(OracleDbType.Number, out p_Tmpnr)
                .AddInParam("p_Artid", OracleDbType.Char, 14, p_Artid)
                .AddInParam("p_Artmatrixid", OracleDbType.Char, 14, p_Artmatrixid)
                .AddInParam("p_Proddepotid", OracleDbType.Char, 14, p_Proddepotid)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Prodbeginn", OracleDbType.Date, p_Prodbeginn)
                .AddInParam("p_Datum", OracleDbType.Date, p_Datum)
                .ExecuteAsync();

            return p_Tmpnr.AsNullableDecimal();
        }
    }
}
