/*
 * Runs the database procedure Check_Artresdet2close with no arguments and no result. Only the
 * context and the user id added by PackageCall go with it.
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
        public async Task Check_Artresdet2closeAsync(DbContext context)
        {
            await PackageCall("Check_Artresdet2close", context)
                .ExecuteAsync();

        }
    }
}
