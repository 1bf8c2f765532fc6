using Microsoft.AspNetCore.Builder;

namespace JalraRo.Api.Security;

public static class SecurityExtension
{

    /// <summary>
    /// adds the authentication and authorization middleware
    /// </summary>
    /// <param name="builder"></param>
    /// <returns></returns>
    public static IApplicationBuilder UseIMSecurity(this IApplicationBuilder builder)
    {
        // Authentication must run first so that authorization sees the authenticated user.
        builder.UseAuthentication();

        builder.UseAuthorization();


        return builder;
    }
}
