/*
 * Binds the Active Directory section named by ActiveDirectoryConstants.CONFIG_NAME to
 * IOptions<ActiveDirectoryConfig>, and also registers the type as a singleton that the container
 * builds itself.
 */
using JalraRo.BL.Base.Security;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Security.ActiveDirectory;

public static class ActiveDirectoryExtension
{
    public static void AddActiveDirectoryConfig(this IServiceCollection services, IConfiguration configuration)
    {
        services.Configure<ActiveDirectoryConfig>(configuration.GetSection(ActiveDirectoryConstants.CONFIG_NAME));
        services.AddSingleton<ActiveDirectoryConfig>();
    }
}
