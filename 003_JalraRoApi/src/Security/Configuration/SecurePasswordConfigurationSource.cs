/*
 * Supplies one configuration key, OracleDbSettings:Password, whose value
 * PasswordHelper.GetEncryptedPassword derives from the password captured when the source was
 * added. The source passes that captured settings object to each provider it builds, so a reload
 * reuses the same snapshot.
 */
using JalraRo.BL.DB;
using Microsoft.Extensions.Configuration;

namespace JalraRo.Api.Security.Configuration;

public class SecurePasswordConfigurationProvider : ConfigurationProvider
{
    readonly OracleDbSettings _settings;
    public SecurePasswordConfigurationProvider(OracleDbSettings settings)
    {
        _settings = settings;
    }

    public override void Load()
    {
        // If the helper throws, Data keeps its earlier contents, which are empty on first load,
        // and the password from earlier sources stays in effect.
        try
        {
            Data = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase)
            {
                {
                    $"{nameof(OracleDbSettings)}:{nameof(OracleDbSettings.Password)}",
                    PasswordHelper.GetEncryptedPassword(_settings.Password)
                }
            };
        }
        catch
        {
        }
    }
}

internal class  SecurePasswordConfigurationSource : IConfigurationSource
{
    readonly OracleDbSettings _settings;
    public SecurePasswordConfigurationSource(OracleDbSettings settings)
    {
        _settings = settings;
    }

    public IConfigurationProvider Build(IConfigurationBuilder builder)
    {
        return new SecurePasswordConfigurationProvider(_settings);
    }
}
