using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Prometheus;
using Serilog;

namespace JalraRo.Api.Monitoring;

/// <summary>
/// Extension to add build in monitoring endpoints and monitoring capabilities into an existing application.
/// </summary>
public static class MonitoringExtension
{
    /// <summary>
    /// Maps the metrics scrape endpoint and optionally adds per-request HTTP metrics middleware.
    /// </summary>
    public static IApplicationBuilder UseIMMonitoring(this IApplicationBuilder builder, bool useHttpMetrics = true)
    {
        // UseMetricServer needs no routing, so this can run before UseIMCoreApi and its HTTP
        // metrics then see the requests that its endpoints answer.
        builder.UseMetricServer();

        if (useHttpMetrics)
        {
            builder.UseHttpMetrics();
        }

        return builder;
    }
}
