/*
 * Adds one shared ActionFilter instance as a global MVC filter and also registers ActionFilter as
 * a scoped service.
 */
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Monitoring;

public static class MonitoringServiceCollectionExtension
{
    public static void AddIMMonitoring(this IServiceCollection services)
    {
        services.AddControllers(config => { config.Filters.Add(new ActionFilter()); });
        services.AddScoped<ActionFilter>();
    }
}
