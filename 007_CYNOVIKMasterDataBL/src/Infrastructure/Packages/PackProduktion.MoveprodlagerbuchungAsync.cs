/*
 * Calls the database function Moveprodlagerbuchung with p_Lagerbewid, p_Snid, p_Neueprodid and
 * p_Existinglagerid ids and a nullable quantity. It returns the VarChar result, read into the
 * handle p_Tmpvklfsbewid.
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
        public async Task<string> MoveprodlagerbuchungAsync(DbContext context, string p_Lagerbewid, string p_Snid, string p_Neueprodid, string p_Existinglagerid, decimal? p_Menge)
        {
            OracleParameter p_Tmpvklfsbewid;
            await PackageCall("Moveprodlagerbuchung", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Tmpvklfsbewid)
                .AddInParam("p_Lagerbewid", OracleDbType.Char, p_Lagerbewid)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Neueprodid", OracleDbType.Char, p_Neueprodid)
                .AddInParam("p_Existinglagerid", OracleDbType.Char, p_Existinglagerid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .ExecuteAsync();

            return p_Tmpvklfsbewid.AsNullableString();
        }
    }
}
