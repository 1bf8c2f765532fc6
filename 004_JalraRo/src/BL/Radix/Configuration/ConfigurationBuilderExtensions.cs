/*
 * Registers a database-backed configuration source on the builder, taking its Oracle connection
 * settings and optional config code from a configuration built out of the sources added before it.
 */
using JalraRo.BL.DB;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace JalraRo.BL.Radix.Configuration
{
    public static class ConfigurationBuilderExtensions
    {
        public static IConfigurationBuilder AddRadixConfiguration(this IConfigurationBuilder builder)
        {
            // Build reads only the sources already added, so OracleDbSettings and
            // RadixApiConfigCode must come from earlier ones.
            var config = builder.Build();
            OracleDbSettings settings = new OracleDbSettings();
            config.Bind("OracleDbSettings", settings);

            var radixConfigCode = config.GetValue<string>("RadixApiConfigCode");

            if (radixConfigCode == null)
            {
                Log.Warning("Missing RadixApiConfigCode in appsettings");
            }

            // A null code is still passed on, and the provider then loads every active row.
            return builder.Add(new RadixConfigurationSource(settings.ToConnectionString(), radixConfigCode));
        }
    }
}
