/*
 * Compares a client id and secret with the single pair held in configuration and, when both match,
 * returns a login result built from configuration.
 */
using JalraRo.Api.Security.Configuration;
using JalraRo.BL;
using JalraRo.Core.BL.Security;
using Microsoft.Extensions.Options;
using Serilog;

namespace JalraRo.Api.Security.Services;

public class ClientSecretLoginService : ILoginService
{
    private readonly SecurityConfig _securityConfig;

    public ClientSecretLoginService(IOptions<SecurityConfig> securityConfig, ILogger logger)
    {
        _securityConfig = securityConfig.Value;
    }

    public async Task<LoginResult?> LoginAsync(string? clientId, string? clientSecret)
    {
        return await Task.Run(() =>
        {
            var configClientId = _securityConfig.ClientId;
            var configClientSecret = _securityConfig.ClientSecret;

            var mandantId = _securityConfig.CompanyId ?? _securityConfig.MandantId?.ToString();
            var userId = _securityConfig.UserId;
            var userLanguage = _securityConfig.UserLanguage;

            // If either configured value is null or empty, every login returns null, so an empty
            // configured pair can never match empty input.
            if (string.IsNullOrEmpty(configClientId) || string.IsNullOrEmpty(configClientSecret)) return null;
            // The comparison is ordinal and case-sensitive; CompanyId, UserId and language fall
            // back as in ApiKeyLoginService, so with no ids configured Code is "0".
            if (configClientId != clientId || configClientSecret != clientSecret) return null;

            return new LoginResult
            {
                Username = clientId,
                Code = mandantId ?? "0",
                Id = userId ?? "0",
                Language = userLanguage != null ? LanguageUtils.ConvertLanguage(userLanguage) : Core.Base.Common.UserLanguage.English
            };
        }).ConfigureAwait(false);
    }
}
