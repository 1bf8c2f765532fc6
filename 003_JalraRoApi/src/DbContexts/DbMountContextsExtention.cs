/*
 * Registers DbMountContexts as a hosted service, so its warm-up runs once when the host starts.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.DbContexts
{
    public static class DbMountContextsExtention
    {
        public static void AddDbMountContexts(this IServiceCollection services)
        {
            services.AddHostedService<DbMountContexts>();
        }
    }
}
