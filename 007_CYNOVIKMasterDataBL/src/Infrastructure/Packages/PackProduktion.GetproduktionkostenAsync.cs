/*
 * Calls the database function Getproduktionkosten with p_Aufbewid, three numeric options and the
 * ids p_Vklfsbewid and p_Vkrecbewid. It returns the numeric result as decimal?, which may be null.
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
        public async Task<decimal?> GetproduktionkostenAsync(DbContext context, string p_Aufbewid, decimal p_Defekpreis, decimal p_Nurmaterialien, decimal p_Prodzeitlichsuchen, string p_Vklfsbewid, string p_Vkrecbewid)
        {
            OracleParameter p_Produktionkosten;
            await PackageCall("Getproduktionkosten", context)
                .AddReturnParam(OracleDbType.Number, out p_Produktionkosten)
                .AddInParam("p_Aufbewid", OracleDbType.VarChar, p_Aufbewid)
                .AddInParam("p_Defekpreis", OracleDbType.Number, p_Defekpreis)
                .AddInParam("p_Nurmaterialien", OracleDbType.Number, p_Nurmaterialien)
                .AddInParam("p_Prodzeitlichsuchen", OracleDbType.Number, p_Prodzeitlichsuchen)
                .AddInParam("p_Vklfsbewid", OracleDbType.VarChar, p_Vklfsbewid)
                .AddInParam("p_Vkrecbewid", OracleDbType.VarChar, p_Vkrecbewid)
                .ExecuteAsync();

            return p_Produktionkosten.AsNullableDecimal();
        }
    }
}
