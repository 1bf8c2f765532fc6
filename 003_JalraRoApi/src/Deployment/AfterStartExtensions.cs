/*
 * AddAfterStart registers a startup task as scoped. UseAfterStart, called later on the built app,
 * resolves that task from a new scope and calls Run synchronously, so the task must be added first
 * or resolution throws.
 */
using JalraRo.Api.DbContexts;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using AfterStart=JalraRo.Api.Deployment.IAfterStart;



namespace JalraRo.Api.Deployment
{
    public static class AfterStartExtensions
    {
        public static void AddAfterStart<T>(this Microsoft.Extensions.DependencyInjection.IServiceCollection services) where T:class,AfterStart
        {
            services.AddScoped<T>();
        }

        public static void UseAfterStart<T>(this IApplicationBuilder app) where T:class,AfterStart
        { 
            // A scope is created because T is registered as scoped, and scoped services are not
            // meant to come from the root provider.
            app.ApplicationServices.CreateScope().ServiceProvider.GetRequiredService<T >().Run();
        }
    }
}
