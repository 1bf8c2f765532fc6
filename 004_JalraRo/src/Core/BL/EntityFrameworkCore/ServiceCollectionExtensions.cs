/*
 * Registration helpers that wire Oracle-backed Entity Framework contexts into DI through the
 * Devart provider. The Radix extension methods register the user resolver, ID service, save
 * interceptor and the context-mounting singleton. The AddOracle methods bind OracleDbSettings from
 * configuration, optionally register a read-only companion type, and register the context either
 * plain or pooled. Each context's options go through UseOracle, which sets the connection string
 * from ToConnectionString and attaches the interceptor when one is registered. Without a Radix
 * registration, no interceptor is found and saves run without it.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.BL.Base.Constants;
using JalraRo.BL.DB;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using Devart.Data.Oracle.Entity;
using JetBrains.Annotations;
using Devart.Data.Oracle.Entity.Configuration;
using JalraRo.BL.Radix.EntityFrameworkCore;

namespace JalraRo.Core.BL.EntityFrameworkCore;

[PublicAPI]
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// The one-type-argument overloads use RadixNewIdService as the ID service, and
    /// AddRadixDbContextPool does the same as AddRadixDbContextPoolExtensions.
    /// </summary>
    public static void AddRadixDbContextExtensions<TCurrentUserResolverService>(this IServiceCollection services) where TCurrentUserResolverService : class, ICurrentUserResolverService => services.AddRadixDbContextExtensions<TCurrentUserResolverService, RadixNewIdService>();
    public static void AddRadixDbContextPoolExtensions<TCurrentUserResolverService>(this IServiceCollection services) where TCurrentUserResolverService : class, ICurrentUserResolverService => services.AddRadixDbContextPoolExtensions<TCurrentUserResolverService, RadixNewIdService>();

    public static void AddRadixDbContextPool<TCurrentUserResolverService>(this IServiceCollection services) where TCurrentUserResolverService : class, ICurrentUserResolverService => services.AddRadixDbContextPoolExtensions<TCurrentUserResolverService, RadixNewIdService>();
    
    public static void AddRadixDbContextExtensions<TCurrentUserResolverService, TNewIdService>(this IServiceCollection services) 
        where TCurrentUserResolverService : class, ICurrentUserResolverService
        where TNewIdService : class, INewIdService
    {
        // AddDbContext builds options per scope by default, so scoped services here give each
        // scope's context that scope's resolver.
        services.AddScoped<INewIdService, TNewIdService>();
        services.AddScoped<ICurrentUserResolverService, TCurrentUserResolverService>();
        services.AddTransient<IRadixSetCommonFieldsOnSaveChangesInterceptor, RadixSetCommonFieldsOnSaveChangesInterceptor>();
        services.AddSingleton<IMountDbContexts, MountDbContexts>();
    }

    public static void AddRadixDbContextPoolExtensions<TCurrentUserResolverService, TNewIdService>(this IServiceCollection services)
        where TCurrentUserResolverService : class, ICurrentUserResolverService
        where TNewIdService : class, INewIdService
    {
        // Pooled contexts share singleton options built from the root provider. The interceptor
        // and resolver resolved there are therefore created once and shared by every pooled
        // instance, and they are registered transient rather than scoped.
        services.AddTransient<INewIdService, TNewIdService>();
        services.AddTransient<ICurrentUserResolverService, TCurrentUserResolverService>();
        services.AddTransient<IRadixSetCommonFieldsOnSaveChangesInterceptor, RadixSetCommonFieldsOnSaveChangesInterceptor>();
        services.AddSingleton<IMountDbContexts, MountDbContexts>();
    }

    public static void AddOracleContext<TContext, TContextReadOnly>(this IServiceCollection services, IConfiguration configuration, string configurationNamePrefix = "")
        where TContext : DbContext
        where TContextReadOnly : class, IDbContextReadOnly<TContext>
    {
        services.AddDbContextReadOnly<TContext, TContextReadOnly>();
        services.AddOracleDbContext<TContext>(configuration, configurationNamePrefix);
    }

    public static void AddOracleContextPool<TContext, TContextReadOnly>(this IServiceCollection services, IConfiguration configuration, Action<DbContextOptionsBuilder> optionsAction = null, string configurationNamePrefix = "")
        where TContext : DbContext
        where TContextReadOnly : class, IDbContextReadOnly<TContext>
    {
        services.AddDbContextReadOnly<TContext, TContextReadOnly>();
        services.AddOracleDbContextPool<TContext>(configuration, configurationNamePrefix, optionsAction);
    }

    public static void AddOracleDbContext<TContext>(this IServiceCollection services, IConfiguration configuration, string configurationNamePrefix = "") where TContext : DbContext
    {
        var settings = new OracleDbSettings();
        // With prefix "Archive" the section read is "ArchiveOracleDbSettings"; a missing section
        // leaves the settings at their defaults.
        configuration.Bind($"{configurationNamePrefix}OracleDbSettings", settings);

        services.AddOracleDbContext<TContext>(settings);
    }

    public static void AddOracleDbContextPool<TContext>(this IServiceCollection services, IConfiguration configuration, string configurationNamePrefix = "", Action<DbContextOptionsBuilder> optionsAction = null) where TContext : DbContext
    {
        var settings = new OracleDbSettings();
        configuration.Bind($"{configurationNamePrefix}OracleDbSettings", settings);

        services.AddOracleDbContextPool<TContext>(settings, optionsAction);
    }

    public static void AddOracleDbContext<TContext, TContextReadOnly>(this IServiceCollection services, OracleDbSettings settings)
        where TContext : DbContext
        where TContextReadOnly : class, IDbContextReadOnly<TContext>
    {
        services.AddDbContextReadOnly<TContext, TContextReadOnly>();
        services.AddOracleDbContext<TContext>(settings);
    }

    public static void AddOracleDbContextPool<TContext, TContextReadOnly>(this IServiceCollection services, OracleDbSettings settings, Action<DbContextOptionsBuilder> optionsAction = null)
        where TContext : DbContext
        where TContextReadOnly : class, IDbContextReadOnly<TContext>
    {
        services.AddDbContextReadOnly<TContext, TContextReadOnly>();
        services.AddOracleDbContextPool<TContext>(settings, optionsAction);
    }

    public static void AddOracleDbContext<TContext>(this IServiceCollection services, OracleDbSettings settings) where TContext : DbContext
    {
        // The options lambda runs per scope here, so a transient interceptor is resolved for each
        // scope's context.
        services.AddDbContext<TContext>((provider, options) =>
        {
            ((DbContextOptionsBuilder<TContext>)options).UseOracle(settings, provider.GetService<IRadixSetCommonFieldsOnSaveChangesInterceptor>());
            // Parameter values are kept out of logs and exception messages.
            options.EnableSensitiveDataLogging(false);
            
        });
    }

    public static void AddOracleDbContextPool<TContext>(this IServiceCollection services, OracleDbSettings settings, Action<DbContextOptionsBuilder> optionsAction = null) where TContext : DbContext
    {
        // 1024 is the pool size, the most released contexts the pool keeps for reuse.
        services.AddDbContextPool<TContext>((provider, options) =>
        {
            ((DbContextOptionsBuilder<TContext>)options).UseOracle(settings, provider.GetService<IRadixSetCommonFieldsOnSaveChangesInterceptor>());
            options.EnableSensitiveDataLogging(false);
            // The caller's options run after the Oracle setup, so they can override it.
            if (optionsAction != null)
            {
                optionsAction(options);
            }


        }, 1024); 
    }

    public static void AddOracleDbPackage<TPackage, TPackageImplementation>(this IServiceCollection services) where TPackage : class where TPackageImplementation : class, TPackage
    {
        services.AddScoped<TPackage, TPackageImplementation>();
    }

    private static void AddDbContextReadOnly<TContext, TContextReadOnly>(this IServiceCollection services) where TContext : DbContext where TContextReadOnly : class, IDbContextReadOnly<TContext>
    {
        // Registers the read-only type as itself with scoped lifetime; TContext only constrains
        // which read-only type is allowed.
        services.AddScoped<TContextReadOnly>();
    }

    /// <summary>
    /// Builds a Devart connection string with pooling on from the settings' user, password, host,
    /// SID and port; it is rebuilt each time a context's options are configured.
    /// </summary>
    public static string ToConnectionString(this OracleDbSettings settings) => new OracleConnectionStringBuilder
    {
        UserId = settings.User,
        Password = settings.Password,
        Direct = true,
        DescribeStoredProcedure = false,
        Server = settings.Hostname,
        Sid = settings.SID,
        Port = settings.Port,

        LicenseKey = DevartDataOracle.License, // License

        //--- Pooling options
        Pooling = true,
        ConnectionLifetime = 540,

        ConnectionTimeout = 30,
        DefaultCommandTimeout = 120,
    }.ConnectionString;

    private static DbContextOptionsBuilder<TContext> UseOracle<TContext>(
        this DbContextOptionsBuilder<TContext> optionsBuilder, 
        OracleDbSettings settings,
        IRadixSetCommonFieldsOnSaveChangesInterceptor saveChangesInterceptor) where TContext : DbContext
    {
        // This flag is set on a static shared instance, so it applies to every Oracle context in
        // the process, not only the one being configured.
        OracleEntityProviderConfig.Instance.Workarounds.DisableQuoting = true;

        optionsBuilder = optionsBuilder.UseOracle(settings.ToConnectionString(), options =>
        {
            // Lets this context map spatial types through NetTopologySuite.
            options.UseNetTopologySuite();
        });

        // GetService returns null when no interceptor is registered, and the context is then built
        // without one.
        if (saveChangesInterceptor != null)
        {
            optionsBuilder = optionsBuilder.AddInterceptors(saveChangesInterceptor);
        }

        return optionsBuilder;
    }
}
