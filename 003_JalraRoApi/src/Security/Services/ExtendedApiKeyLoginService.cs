/*
 * Validates an API key like ApiKeyLoginService, but lets the caller override the company code and
 * language, and passes a license id through.
 */
using JalraRo.Api.Security.Configuration;
using JalraRo.BL;
using JalraRo.Core.BL.Security;
using Microsoft.Extensions.Options;

namespace JalraRo.Api.Security.Services;

public class ExtendedApiKeyLoginService : IExtendedApiKeyLoginService
{
    private readonly SecurityConfig _securityConfig;

    public ExtendedApiKeyLoginService(IOptions<SecurityConfig> securityConfig)
    {
        _securityConfig = securityConfig.Value;
    }

    public async Task<LoginResult?> LoginAsync(string? apiKey, string? code, string? language, string? licenseId)
    {
        return await Task.Run(() =>
        {
            var keys = _securityConfig.ApiKeys;
            // Precedence is the caller's code, then CompanyId, then MandantId; for example, a null
            // code with CompanyId set uses CompanyId, and when all three are missing Code becomes
            // "0".
            var mandantId = code ?? _securityConfig.CompanyId ?? _securityConfig.MandantId?.ToString();
            var userId = _securityConfig.UserId;
            // A caller language replaces the configured one; English is used only when both are
            // null.
            var userLanguage = language ?? _securityConfig.UserLanguage;


            if (keys == null || keys.Count == 0) throw new Exception("ApiKey not set in config");

            if (!keys.Contains(apiKey))  return null;

            return new LoginResult
            {
                Username = apiKey,
                Code = mandantId ?? "0",
                Id = userId ?? "0",
                Language =userLanguage != null ? LanguageUtils.ConvertLanguage(userLanguage) : Core.Base.Common.UserLanguage.English,
                LiceseId = licenseId
            };
        }).ConfigureAwait(false);
    }
}
