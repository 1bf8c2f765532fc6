/*
 * Runs the database procedure Update_Kapazitaetenkalender and returns nothing. It passes company
 * and p_Rscid ids, a date, two int values, a double quantity and a boolean p_Inset.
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
        public async Task Update_KapazitaetenkalenderAsync(DbContext context, string p_Firmaid, string p_Rscid, DateTime p_Arbaufkaldatum, int p_Arbaufkalarbeitsbeginn, int p_Arbaufkalzeit, double p_Arbaufkalmenge, bool p_Inset)
        {
            await PackageCall("Update_Kapazitaetenkalender", context)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .AddInParam("p_Rscid", OracleDbType.Char, 14, p_Rscid)
                .AddInParam("p_Arbaufkaldatum", OracleDbType.Date, p_Arbaufkaldatum)
                .AddInParam("p_Arbaufkalarbeitsbeginn", OracleDbType.Number, p_Arbaufkalarbeitsbeginn)
                .AddInParam("p_Arbaufkalzeit", OracleDbType.Number, p_Arbaufkalzeit)
                .AddInParam("p_Arbaufkalmenge", OracleDbType.Number, p_Arbaufkalmenge)
                .AddInParam("p_Inset", OracleDbType.Boolean, p_Inset)
                .ExecuteAsync();

        }
    }
}
