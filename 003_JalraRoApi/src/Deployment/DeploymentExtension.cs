/*
 * Configures a host for this API. Content root and configuration base path both come from
 * PathHelper. Configuration is layered from the appsettings files picked by ASPNETCORE_ENVIRONMENT
 * plus the secure DB password source, then the caller's callback, then the same files and source
 * again. IMDeployment does this for a generic host with a startup class and IMMinimalDeplyoment
 * for a minimal-API builder; the obsolete IMDeplyoment forwards to IMDeployment. Both add IIS
 * integration only when PathHelper finds no appsettings.json beside the executable, and both call
 * UseWindowsService.
 */
using System;
using JalraRo.Api.Helpers;
using JalraRo.Api.Security.Configuration;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Environments = Microsoft.Extensions.Hosting.Environments;

namespace JalraRo.Api.Deployment;

public static class DeploymentExtension
{
    public static IHostBuilder IMDeployment<TStartup>(this IHostBuilder builder,
        Action<IConfigurationBuilder> options = null, bool reloadAppsettingsOnChange = false) where TStartup : class
    {
        // The content root and the configuration base path below use the same directory, so
        // relative file lookups agree.
        builder.UseContentRoot(PathHelper.GetBasePath());
        builder.ConfigureAppConfiguration((hostingContext, config) =>
        {
            config.SetBasePath(PathHelper.GetBasePath());
            // Not optional, so a missing appsettings.json makes the host build fail.
            config.AddJsonFile("appsettings.json", optional: false, reloadOnChange: reloadAppsettingsOnChange);

            // The environment is read from the process environment, not from hostingContext. For
            // example, Staging adds appsettings.Staging.json and then
            // appsettings.Staging.local.json, and the local file wins for shared keys; unset or
            // empty adds neither file.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")))
            {
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".local.json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
            }
            
            // Added after the files, so its values override theirs for the same keys.
            config.AddSecureDBPasswordConfiguration();
            // Runs after the first chain, so sources the callback adds override those files and
            // the password source.
            options?.Invoke(config);
            
            // The same files are added again after the caller's sources, so for any key the files
            // define, the file values beat the callback's; the callback only supplies keys the
            // files lack.
            config.AddJsonFile("appsettings.json", optional: false, reloadOnChange: reloadAppsettingsOnChange);
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")))
            {
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".local.json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
            }

            // Added last, so its values again take precedence over everything above.
            config.AddSecureDBPasswordConfiguration();
        });
        builder.ConfigureWebHostDefaults(webBuilder =>
        {
            webBuilder.UseStartup<TStartup>();
            // IsWindowsService only checks for appsettings.json next to the executable. IIS
            // integration is added when that file is absent there, for example when the app runs
            // through dotnet with the file in the working directory.
            if(!PathHelper.IsWindowsService())
            {
                webBuilder.UseIISIntegration();
            }
        });
        // Always called; the Windows-service lifetime takes effect only when the process actually
        // runs as a Windows service.
        builder.UseWindowsService();
        return builder;
    }
    
     [Obsolete("Use IMDeployment instead")]
     public static IHostBuilder IMDeplyoment<TStartup>(this IHostBuilder builder,
        Action<IConfigurationBuilder> options = null, bool reloadAppsettingsOnChange = false)where TStartup : class
    {
        // Forwards unchanged to IMDeployment.
        return builder.IMDeployment<TStartup>(options, reloadAppsettingsOnChange);
    }

    /// <summary>
    /// Uses the same configuration chain as IMDeployment on the builder's Host, but sets no content
    /// root and no startup class.
    /// </summary>
    public static WebApplicationBuilder IMMinimalDeplyoment(this WebApplicationBuilder builder,
        Action<IConfigurationBuilder> options = null, bool reloadAppsettingsOnChange = false)
    {
        builder.Host.ConfigureAppConfiguration((hostingContext, config) =>
        {
            config.SetBasePath(PathHelper.GetBasePath());
            config.AddJsonFile("appsettings.json", optional: false, reloadOnChange: reloadAppsettingsOnChange);

            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")))
            {
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".local.json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
            }
            
            config.AddSecureDBPasswordConfiguration();
            options?.Invoke(config);

            config.AddJsonFile("appsettings.json", optional: false, reloadOnChange: reloadAppsettingsOnChange);
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")))
            {
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
                config.AddJsonFile(
                    "appsettings." + Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") + ".local.json",
                    optional: true, reloadOnChange: reloadAppsettingsOnChange);
            }
            config.AddSecureDBPasswordConfiguration();
        });
        
        // Same check as IMDeployment: IIS integration is added only when no appsettings.json sits
        // beside the executable.
        if(!PathHelper.IsWindowsService())
        {
            builder.WebHost.UseIISIntegration();
        }
        
        builder.Host.UseWindowsService();
        
        return builder;
    }

}
