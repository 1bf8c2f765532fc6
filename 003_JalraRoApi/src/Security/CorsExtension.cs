using Microsoft.AspNetCore.Builder;

namespace JalraRo.Api.Security;

public static class CorsExtension
{
    /// <summary>
    /// adds cors policy to the application builder
    /// must be called before UseAuthentication
    /// </summary>
    /// <param name="builder"></param>
    /// <returns></returns>
    public static IApplicationBuilder UseIMCors(this IApplicationBuilder builder)
    {
        // The policy name must match the one registered in AddIMCors, otherwise no policy applies.
        builder.UseCors("AllowAllOrigin");

        return builder;
    }
}
