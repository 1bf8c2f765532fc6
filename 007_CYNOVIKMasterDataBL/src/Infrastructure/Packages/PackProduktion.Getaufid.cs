/*
 * Calls the database function Getaufid with one id bound as VarChar. It returns the string result
 * read from the return parameter after the awaited call, and passes a null result through as null.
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
        public async Task<string> GetaufidAsync(DbContext context, string p_Prodid)
        {
            OracleParameter p_Tmpproduktionid;
            await PackageCall("Getaufid", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmpproduktionid)
                .AddInParam("p_Prodid", OracleDbType.VarChar, p_Prodid)
                .ExecuteAsync();

            return p_Tmpproduktionid.AsNullableString();
        }
    }
}
