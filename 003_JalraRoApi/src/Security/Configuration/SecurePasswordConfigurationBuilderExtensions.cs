/*
 * Adds a source that overrides OracleDbSettings:Password with a value derived from the configured
 * password. Call it after the sources that hold that password, because Build sees only the sources
 * already added and later sources win.
 */
using JalraRo.BL.DB;
using Microsoft.Extensions.Configuration;

namespace JalraRo.Api.Security.Configuration;

public static class SecurePasswordConfigurationBuilderExtensions
{
    public static IConfigurationBuilder AddSecureDBPasswordConfiguration(
        this IConfigurationBuilder builder)
    {
        var configurationRoot = builder.Build();
        var oracleSettings = new OracleDbSettings();
        configurationRoot.Bind(nameof(OracleDbSettings), oracleSettings);
        return builder.Add(new SecurePasswordConfigurationSource(oracleSettings));
    }
}
