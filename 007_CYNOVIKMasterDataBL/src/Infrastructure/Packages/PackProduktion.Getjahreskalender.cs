/*
 * Calls the database function Getjahreskalender with a company id, a year, p_Liefid and p_Klaid,
 * and returns the resulting string, which may be null.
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
        public async Task<string> GetjahreskalenderAsync(DbContext context, string p_Firmaid, string p_Jahr, string p_Liefid, string p_Klaid)
        {
            OracleParameter p_Jahreskalender;
            await PackageCall("Getjahreskalender", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Jahreskalender)
                .AddInParam("p_Firmaid", OracleDbType.VarChar, p_Firmaid)
                .AddInParam("p_Jahr", OracleDbType.VarChar, p_Jahr)
                .AddInParam("p_Liefid", OracleDbType.VarChar, p_Liefid)
                .AddInParam("p_Klaid", OracleDbType.VarChar, p_Klaid)
                .ExecuteAsync();

            return p_Jahreskalender.AsNullableString();
        }
    }
}
