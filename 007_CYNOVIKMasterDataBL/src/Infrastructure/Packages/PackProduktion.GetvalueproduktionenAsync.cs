/*
 * Calls the database function Getvalueproduktionen with a p_Prodid and a p_Sprid, and returns the
 * VarChar result, which may be null.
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
        public async Task<string> GetvalueproduktionenAsync(DbContext context, string p_Prodid, string p_Sprid)
        {
            OracleParameter p_Tmpvalueprodid;
            await PackageCall("Getvalueproduktionen", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmpvalueprodid)
                .AddInParam("p_Prodid", OracleDbType.Char, 14, p_Prodid)
                .AddInParam("p_Sprid", OracleDbType.Char, p_Sprid)
                .ExecuteAsync();

            return p_Tmpvalueprodid.AsNullableString();
        }
    }
}
