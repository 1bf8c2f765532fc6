/*
 * Registers one CORS policy, AllowAllOrigin, which accepts any origin, method and header.
 */
using Microsoft.AspNetCore.Cors.Infrastructure;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Security;

public static class CorsServiceCollectionExtension
{
    
    /// <summary>
    /// Adds cors policies to the service collection
    /// </summary>
    /// <param name="services"></param>
    public static void AddIMCors(this IServiceCollection services)
    {
        services.AddCors(opt =>
        {
            // The policy name must match the string UseIMCors passes to UseCors.
            opt.AddPolicy("AllowAllOrigin", builder =>
            {
                builder.AllowAnyOrigin().AllowAnyMethod().AllowAnyHeader();
            });
        });
    }
}
