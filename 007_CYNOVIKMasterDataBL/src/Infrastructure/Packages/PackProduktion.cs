/*
 * Supplies the plumbing every PackProduktion method shares: a user resolver injected through the
 * constructor, and PackageCall, which builds each database call.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Devart.Data.Oracle;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public partial class PackProduktion : IPackProduktion
    {
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;
        public PackProduktion(ICurrentUserResolverService currentUserResolverService) => _CurrentUserResolverService = currentUserResolverService;
        /// <summary>
        /// Each call gets a new EfCoreOraclePackageCall for the package "PackProduktion", with the
        /// user id resolved from the same context every time.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context) => new EfCoreOraclePackageCall("PackProduktion", name, context, _CurrentUserResolverService.GetUserID(context));
    }
}
