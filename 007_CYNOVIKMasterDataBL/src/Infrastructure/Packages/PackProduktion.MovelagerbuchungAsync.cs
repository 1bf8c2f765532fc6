/*
 * Calls the database function Movelagerbuchung with p_Prodid, article, p_Snid and p_Zielstplid
 * ids, a quantity and a p_Option number. It returns the VarChar result as a nullable string.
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
        public async Task<string> MovelagerbuchungAsync(DbContext context, string p_Prodid, string p_Artid, string p_Snid, decimal p_Menge, string p_Zielstplid, decimal? p_Option)
        {
            OracleParameter p_Lagerbew;
            await PackageCall("Movelagerbuchung", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Lagerbew)
                .AddInParam("p_Prodid", OracleDbType.Char, p_Prodid)
                .AddInParam("p_Artid", OracleDbType.Char, p_Artid)
                .AddInParam("p_Snid", OracleDbType.Char, p_Snid)
                .AddInParam("p_Menge", OracleDbType.Number, p_Menge)
                .AddInParam("p_Zielstplid", OracleDbType.Char, p_Zielstplid)
                .AddInParam("p_Option", OracleDbType.Number, p_Option)
                .ExecuteAsync();

            return p_Lagerbew.AsNullableString();
        }
    }
}
