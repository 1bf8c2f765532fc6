/*
 * Registers a configure step for TOptions that runs when the options are created, using the
 * IConfiguration and ICurrentUserResolverService resolved from the container. It reads sectionName
 * through RadixConfigBinder, firm-specific when a company id is available. It then copies the
 * result onto the options instance and binds the root configuration over it.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Serilog;
using System;
using System.Linq;
using System.Reflection;

namespace JalraRo.BL.Radix.Configuration
{
    public static class RadixConfigExtention
    {
        public static void ConfigureRadix<TOptions>(this IServiceCollection services, IConfiguration configuration, string sectionName) where TOptions : class
        {
            services.AddOptions<TOptions>().Configure<IConfiguration, ICurrentUserResolverService>((opt, configuration, currentUserResolver) =>
            {
                try
                {
                    IOptions<TOptions> model;

                    if (currentUserResolver != null)
                    {
                        string firmId = "";

                        // A failing GetCompanyID leaves the id empty, which makes the binder read
                        // plain keys.
                        try
                        {
                            firmId = currentUserResolver.GetCompanyID();
                        }
                        catch
                        {
                            firmId = "";
                        }

                        model = Options.Create(new RadixConfigBinder(configuration, firmId).GetSection(sectionName).Get<TOptions>());
                        // Get returns null for a section with no values, so a default-constructed
                        // TOptions is used instead.
                        if (model == null || model.Value == null)
                        {
                            Log.Information($"Section does not exists in appsettings.json - {sectionName}");
                            model = Options.Create(Activator.CreateInstance<TOptions>());
                        }
                    }
                    else
                    {
                        try
                        {
                            model = Options.Create(new RadixConfigBinder(configuration, null).GetSection(sectionName).Get<TOptions>());
                        }
                        catch
                        {
                            Log.Information($"Section does not exists in appsettings.json - {sectionName}");
                            model = Options.Create(Activator.CreateInstance<TOptions>());
                        }
                    }

                    // Copies each writable public property value from the bound model onto opt;
                    // reference values are assigned, not duplicated.
                    foreach (var property in typeof(TOptions).GetProperties().Where(p => p.CanWrite))
                    {
                        property.SetValue(opt, property.GetValue(model.Value, null), null);
                    }
                    // Binding the root afterwards lets top-level keys whose names match TOptions
                    // properties override the section values.
                    configuration.Bind(opt);
                }
                catch (Exception err)
                {
                    // Any failure is logged and rethrown wrapped, so resolving the options fails.
                    Log.Error($"Error while trying to get config for {sectionName} error - {err.Message}");
                    Log.Error(err.InnerException?.Message ?? string.Empty);
                    throw new Exception($"Error while trying to get config for {sectionName}", err);
                }
            });
        }
    }
}
