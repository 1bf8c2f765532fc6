/*
 * Registers a database setup type as scoped, then resolves it once at startup to run its Init. The
 * service-collection overload must be called before the app overload, or GetRequiredService
 * throws.
 */
using JalraRo.BL.DB;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.BL.Ergo.DB
{
    public static class DatabaseSetup
    {
        public static void InitDatabase<T>(this IServiceCollection services) where T : class, IDatabaseSetup
        {
            services.AddScoped<T>();
        }

        public static void InitDatabase<T>(this IApplicationBuilder app) where T : class, IDatabaseSetup
        {
            {
                var serviceScope = app.ApplicationServices.CreateScope();
                var scopedService = serviceScope.ServiceProvider.GetRequiredService<T>();

                scopedService.Init();
            }
        }
    }
}
