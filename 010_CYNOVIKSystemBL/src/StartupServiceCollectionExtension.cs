using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYNOVIK.System.BL;

/// <summary>
/// Registers the read/write and read-only system contexts, the database package service and every
/// MediatR handler in this assembly; hosts call it once during startup.
/// </summary>
public static class StartupServiceCollectionExtension
{
    public static void AddSystemBL(this IServiceCollection services, IConfiguration Configuration)
    {
        // Add database context with pooling support
        services.AddOracleContextPool<SystemContext, SystemContextReadOnly>(Configuration);

        // Add database package service
        services.AddOracleDbPackage<IPackAcslib, PackAcslib>();

        // Register MediatR services - scan the BL assembly for handlers
        services.AddMediatR(cfg => {
            // Only handlers defined in this assembly are found, so a handler moved to another
            // assembly must be registered there.
            cfg.RegisterServicesFromAssembly(typeof(StartupServiceCollectionExtension).Assembly);
        });
    }
}
