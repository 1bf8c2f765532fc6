/*
 * Registers authentication for the API in several combinations of login services. Every public
 * method first binds the Security section to SecurityConfig and then registers the chosen login,
 * API-key or permission services as transient. All of them except the Active Directory variant end
 * in AddInternalSecurity, which adds JWT bearer authentication using the key from SecurityUtils. A
 * second such call adds the Bearer scheme again, which ASP.NET Core rejects when it builds the
 * authentication options; the Active Directory variant uses its own scheme name instead.
 */
using JalraRo.Api.Security.ActiveDirectory;
using static JalraRo.Api.Claims.ActiveDirectoryTokenKeys;
using JalraRo.Api.Security.Configuration;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Security;
using JalraRo.Api.Security.Services;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Identity.Web;

namespace JalraRo.Api.Security;

public static class CurrentUserResolverServiceCollectionExtension
{
    private static void MapConfiguration(this IServiceCollection services, IConfiguration configuration)
    {
        // The binding runs when the SecurityConfig options are first resolved, so the values
        // reflect the configuration at that moment.
        services.Configure<SecurityConfig>(options => configuration.GetSection("Security").Bind(options));
    }
    /// <summary>
    /// Registers TImplementation as ILoginService; the two built-in types are also registered under
    /// their concrete class, so they can be injected directly as well.
    /// </summary>
    private static void RegisterLoginService<TImplementation>(this IServiceCollection services) where TImplementation : class, ILoginService
    {
        if (typeof(TImplementation) == typeof(ClientSecretLoginService))
        {
            services.AddTransient<ClientSecretLoginService>();
        }
        else if (typeof(TImplementation) == typeof(ApiKeyLoginService))
        {
            services.AddTransient<ApiKeyLoginService>();
        }

        services.AddTransient<ILoginService, TImplementation>();
    }

    /// <summary>
    /// Workaround method
    /// </summary>
    private static void RegisterLoginServiceWorkaround<TImplementation>(this IServiceCollection services) where TImplementation : class, ILoginService
    {
        // Unlike RegisterLoginService, the two built-in types are registered only under their
        // concrete class and not as ILoginService, while any other type goes only to
        // ILoginService.
        if (typeof(TImplementation) == typeof(ClientSecretLoginService))
        {
            services.AddTransient<ClientSecretLoginService>();
            return;
        }
        if (typeof(TImplementation) == typeof(ApiKeyLoginService))
        {
            services.AddTransient<ApiKeyLoginService>();
            return;
        }

        // When two custom types come through here, both land under ILoginService: a single
        // ILoginService resolves to the last one registered, and IEnumerable<ILoginService> yields
        // both. For example, AddIMSecurityMultiple<ClientSecretLoginService, MyLogin> makes
        // ClientSecretLoginService injectable by class and makes ILoginService resolve to MyLogin.
        services.AddTransient<ILoginService, TImplementation>();
    }

    /// <summary>
    /// Goes through RegisterLoginService, so the built-in types stay resolvable both by class and
    /// as ILoginService.
    /// </summary>
    public static void AddIMSecurity<TImplementation>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null) where TImplementation : class, ILoginService
    {
        services.MapConfiguration(configuration);
        services.RegisterLoginService<TImplementation>();
        services.AddInternalSecurity(config);
    }

    /// <summary>
    /// Uses the variant that keeps the built-in types off ILoginService, so pairing
    /// ClientSecretLoginService with ApiKeyLoginService adds no ILoginService registration.
    /// </summary>
    public static void AddIMSecurityMultiple<TImplementation, TImplementation2>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, ILoginService
        where TImplementation2 : class, ILoginService
    {
        services.MapConfiguration(configuration);
        services.RegisterLoginServiceWorkaround<TImplementation>();
        services.RegisterLoginServiceWorkaround<TImplementation2>();
        services.AddInternalSecurity(config);
    }

    /// <summary>
    /// Registers one extended login service and one extended API-key service side by side under
    /// their own interfaces, with no ILoginService.
    /// </summary>
    public static void AddIMSecurityMultipleKey<TImplementation, TImplementation2>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
      where TImplementation : class, IExtendedLoginService
      where TImplementation2 : class, IExtendedApiKeyLoginService
    {
        services.MapConfiguration(configuration);
        services.AddTransient<IExtendedLoginService, TImplementation>();
        services.AddTransient<IExtendedApiKeyLoginService, TImplementation2>();
        services.AddInternalSecurity(config);
    }

    /// <summary>
    /// Same as the two-type overload, and then registers TVerifyApiPermission through
    /// AddIMSecurityApiPermissions after the authentication setup.
    /// </summary>
    public static void AddIMSecurityMultiple<TImplementation, TImplementation2, TVerifyApiPermission>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, ILoginService
        where TImplementation2 : class, ILoginService
        where TVerifyApiPermission : class, IVerifyApiPermission
    {
        services.MapConfiguration(configuration);
        services.RegisterLoginServiceWorkaround<TImplementation>();
        services.RegisterLoginServiceWorkaround<TImplementation2>();
        services.AddInternalSecurity(config);
        services.AddIMSecurityApiPermissions<TVerifyApiPermission>();
    }

    /// <summary>
    /// Three-service form of the overload above; the order of the type arguments decides which
    /// custom type a single ILoginService resolves to.
    /// </summary>
    public static void AddIMSecurityMultiple<TImplementation, TImplementation2, TImplementation3, TVerifyApiPermission>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, ILoginService
        where TImplementation2 : class, ILoginService
        where TImplementation3 : class, ILoginService
        where TVerifyApiPermission : class, IVerifyApiPermission
    {
        services.MapConfiguration(configuration);
        services.RegisterLoginServiceWorkaround<TImplementation>();
        services.RegisterLoginServiceWorkaround<TImplementation2>();
        services.RegisterLoginServiceWorkaround<TImplementation3>();
        services.AddInternalSecurity(config);
        services.AddIMSecurityApiPermissions<TVerifyApiPermission>();
    }

    /// <summary>
    /// Registers TImplementation directly as ILoginService without RegisterLoginService, so a
    /// built-in type is not added under its concrete class here.
    /// </summary>
    public static void AddIMSecurity<TImplementation, TVerifyApiPermission>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, ILoginService
        where TVerifyApiPermission : class, IVerifyApiPermission
    {
        services.MapConfiguration(configuration);
        services.AddTransient<ILoginService, TImplementation>();
        services.AddInternalSecurity(config);
        services.AddIMSecurityApiPermissions<TVerifyApiPermission>();
    }


    /// <summary>
    /// The extended variants register their service under the matching extended interface instead
    /// of ILoginService.
    /// </summary>
    public static void AddIMExtendedSecurity<TImplementation>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, IExtendedLoginService
    {
        services.MapConfiguration(configuration);
        services.AddTransient<IExtendedLoginService, TImplementation>();
        services.AddInternalSecurity(config);
    }

    public static void AddIMExtendedMetaDataSecurity<TImplementation>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, IExtendedMetaDataLoginService
    {
        services.MapConfiguration(configuration);
        services.AddTransient<IExtendedMetaDataLoginService, TImplementation>();
        services.AddInternalSecurity(config);
    }

    /// <summary>
    /// Registers TCustomLoginServiceFunction as ICustomLoginServiceFunction next to the metadata
    /// login service, and both are transient.
    /// </summary>
    public static void AddIMExtendedMetaDataSecurity<TImplementation, TCustomLoginServiceFunction>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
       where TImplementation : class, IExtendedMetaDataLoginService
       where TCustomLoginServiceFunction : class, ICustomLoginServiceFunction
    {
        services.MapConfiguration(configuration);
        services.AddTransient<ICustomLoginServiceFunction, TCustomLoginServiceFunction>();
        services.AddTransient<IExtendedMetaDataLoginService, TImplementation>();
        services.AddInternalSecurity(config);
    }

    /// <summary>
    /// Same pairing as above, with IExtendedLoginService in place of the metadata interface.
    /// </summary>
    public static void AddIMExtendedCustomFunctionSecurity<TImplementation, TCustomLoginServiceFunction>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, IExtendedLoginService
        where TCustomLoginServiceFunction : class, ICustomLoginServiceFunction
    {
        services.MapConfiguration(configuration);
        services.AddTransient<ICustomLoginServiceFunction, TCustomLoginServiceFunction>();
        services.AddTransient<IExtendedLoginService, TImplementation>();
        services.AddInternalSecurity(config);
    }

    public static void AddIMExtendedSecurity<TImplementation, TVerifyApiPermission>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null)
        where TImplementation : class, IExtendedLoginService
        where TVerifyApiPermission : class, IVerifyApiPermission
    {
        services.MapConfiguration(configuration);
        services.AddTransient<IExtendedLoginService, TImplementation>();
        services.AddInternalSecurity(config);
        services.AddIMSecurityApiPermissions<TVerifyApiPermission>();
    }

    /// <summary>
    /// API-key-only form: it registers just IExtendedApiKeyLoginService and no login service.
    /// </summary>
    public static void AddIMExtendedApiKeySecurity<TImplementation>(this IServiceCollection services, IConfiguration configuration, Action<SecurityOptions>? config = null) where TImplementation : class, IExtendedApiKeyLoginService
    {
        services.MapConfiguration(configuration);
        services.AddTransient<IExtendedApiKeyLoginService, TImplementation>();
        services.AddInternalSecurity(config);
    }

    /// <summary>
    /// Sets up Azure AD bearer tokens under their own scheme name, AdBearer by default. It does not
    /// call AddInternalSecurity, so the locally signed Bearer scheme is not added here.
    /// </summary>
    public static void AddActiveDirectorySecurity<TImplementation>(this IServiceCollection services, IConfiguration configuration, bool enableConfigEndpoint = true, string authenticationScheme = "AdBearer") where TImplementation : class, IActiveDirectoryLoginService
    {
        services.MapConfiguration(configuration);
        services.AddHttpContextAccessor();
        services.AddTransient<IActiveDirectoryCurrentUserResolverService, ActiveDirectoryTokenCurrentUserResolverService>();

        // When this is false, ActiveDirectoryConfig is neither bound nor registered here.
        if (enableConfigEndpoint)
        {
            services.AddActiveDirectoryConfig(configuration);
        }

        services.AddTransient<IActiveDirectoryLoginService, TImplementation>();

        // Makes authenticationScheme the default scheme and validates tokens with
        // Microsoft.Identity.Web, using the AzureAd configuration section.
        services.AddAuthentication(authenticationScheme).AddMicrosoftIdentityWebApi(configuration, "AzureAd", authenticationScheme);
    }

    /// <summary>
    /// Builds SecurityOptions now, runs the optional callback on it and registers that same
    /// instance as a singleton, so every consumer sees the values set at registration.
    /// </summary>
    private static void AddInternalSecurity(this IServiceCollection services, Action<SecurityOptions>? config = null)
    {
        var securityOptions = new SecurityOptions();
        config?.Invoke(securityOptions);
        services.AddSingleton(securityOptions);
        services.AddAuthentication(authOptions =>
        {
            // The authenticate default, the challenge default and the default scheme all point at
            // the JWT bearer scheme, whose name is Bearer.
            authOptions.DefaultAuthenticateScheme = JwtBearerDefaults.AuthenticationScheme;
            authOptions.DefaultChallengeScheme = JwtBearerDefaults.AuthenticationScheme;
            authOptions.DefaultScheme = "Bearer";
        }).AddJwtBearer(jwtOptions =>
        {
            // SaveToken keeps the raw token in the authentication properties after validation.
            jwtOptions.SaveToken = true;
            jwtOptions.RequireHttpsMetadata = false;
            // Issuer and audience go unchecked, matching GetToken, which sets neither. A token is
            // accepted only while its lifetime is valid and only with a signature made by
            // SecurityUtils.GetSigningKey().
            jwtOptions.TokenValidationParameters = new TokenValidationParameters
            {
                ValidateIssuer = false,
                ValidateAudience = false,
                ValidateLifetime = true,
                ValidateIssuerSigningKey = true,
                IssuerSigningKey = SecurityUtils.GetSigningKey()
            };
        });
    }
}
