using JalraRo.Api.Permissions;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Security;

public static class IMSecurityApiPermissionsExtension
{

    /// <summary>
    /// registers generic wrapper for checking and verifying if a request has enough permissions / role to perform an action
    /// </summary>
    /// <param name="services"></param>
    /// <typeparam name="T">must implement <see cref="IVerifyApiPermission"/> </typeparam>
    public static void AddIMSecurityApiPermissions<T>(this IServiceCollection services)
        where T : class, IVerifyApiPermission

    {
        services.AddAuthorization(options =>
        {
            // Endpoints opt into this check by naming the "APIAuthorization" policy. Its
            // requirement is evaluated by APIAuthorizationHandler, registered below.
            options.AddPolicy("APIAuthorization",
                policy => { policy.Requirements.Add(new APIAuthorizationRequirement()); });
        });

        services.AddHttpContextAccessor();
        // T is the IVerifyApiPermission registered here. Being transient, each resolution gets a
        // new instance.
        services.AddTransient<IVerifyApiPermission, T>();
        services.AddTransient<IAuthorizationHandler, APIAuthorizationHandler>();
    }
}
