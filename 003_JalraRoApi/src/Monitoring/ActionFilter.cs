/*
 * Times each controller action and publishes a request counter and a duration gauge through
 * Prometheus, labelled by method, action and route. OnActionExecuting creates both metrics on its
 * first call and starts a stopwatch held in a static dictionary. OnActionExecuted must then run
 * for the same request, since it finds that stopwatch by the same key; it stops it, records the
 * metrics and removes the entry. Exceptions in either method are logged at Information level
 * instead of failing the request.
 */
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Text;
using JalraRo.Api.Monitoring;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using Prometheus;
using Serilog;

namespace JalraRo.Api.Monitoring;

/// <summary>
/// Records a request count and the last duration for each endpoint, labelled by HTTP method,
/// controller_action and route template (for example "/api/v1/Offers/id/{id}").
/// </summary>
public class ActionFilter : IActionFilter
{
    /// <summary>
    /// Stopwatches are keyed by action descriptor id and request trace identifier, so each
    /// request has its own stopwatch.
    /// </summary>
    private static readonly ConcurrentDictionary<string, Stopwatch>
        DurationStopwatch = new ConcurrentDictionary<string, Stopwatch>();

    /// <summary>
    /// Order matters: WithLabels values are passed as method, action, path.
    /// </summary>
    private static readonly string[] LabelKeys =
    {
        "method", "action", "path"
    };

    private static Counter _endpointRequestCount;
    private static Gauge _endpointDuration;

    public void OnActionExecuting(ActionExecutingContext context)
    {
        try
        {
            // Both metrics are created together, so a null counter means neither exists yet.
            if (_endpointRequestCount == null)
            {
                _endpointRequestCount = Prometheus.Metrics.CreateCounter(
                    "endpoint_request_counter",
                    "Counter of the total requests of an API endpoint",
                    new CounterConfiguration
                    {
                        LabelNames = LabelKeys
                    });

                _endpointDuration = Prometheus.Metrics.CreateGauge(
                    "endpoint_duration",
                    "Duration of an API endpoint execution",
                    new GaugeConfiguration()
                    {
                        LabelNames = LabelKeys
                    });
            }

            // TryAdd keeps any existing entry for the same key; either way, Restart then zeroes
            // and starts the stored stopwatch.
            DurationStopwatch.TryAdd(context.ActionDescriptor.Id + context.HttpContext.TraceIdentifier, new Stopwatch());
            if (DurationStopwatch.TryGetValue(context.ActionDescriptor.Id + context.HttpContext.TraceIdentifier, out var s))
            {
                s.Restart();
            }
        }
        catch (Exception e)
        {
            Log.Information("Could not start endpoint duration stopwatch: " + e.Message);
        }
    }

    public void OnActionExecuted(ActionExecutedContext context)
    {
        try
        {
            // If the start step failed, s stays null: the counter still increments but the gauge
            // is skipped.
            if (DurationStopwatch.TryGetValue(context.ActionDescriptor.Id + context.HttpContext.TraceIdentifier, out var s))
            {
                s.Stop();
            }

            var method = context.HttpContext.Request.Method;
            // A descriptor that is not a ControllerActionDescriptor makes this cast throw into the
            // catch below.
            var action = GetActionName((ControllerActionDescriptor)context.ActionDescriptor);
            // The route template, not the request path, so record ids in a path add no series.
            var path = context.HttpContext.GetEndpoint() is RouteEndpoint endpoint
                ? "/" + endpoint.RoutePattern.RawText?.TrimStart('/')
                : context.HttpContext.Request.Path.Value;

            // GetActionName returns an empty string, not null, on failure, so such requests are
            // still counted.
            if (method != null && action != null)
            {
                _endpointRequestCount?.WithLabels(method, action, path).Inc();

                if (_endpointDuration != null && s != null)
                {
                    _endpointDuration.WithLabels(method, action, path)
                        .Set(s.ElapsedMilliseconds);
                }
            }

            // Removing the entry keeps the static dictionary from growing by one stopwatch per
            // request.
            DurationStopwatch.TryRemove(context.ActionDescriptor.Id + context.HttpContext.TraceIdentifier, out _);
        }
        catch (Exception e)
        {
            Log.Information(e.Message);
        }
    }

    private string GetActionName(ControllerActionDescriptor descriptor)
    {
        try
        {
            StringBuilder name = new StringBuilder();
            name
                .Append(descriptor.ControllerName)
                .Append("_")
                .Append(descriptor.ActionName);
            // Example: controller "Offers" and action "GetById" give "offers_getbyid".
            return name.ToString().ToLower();
        }
        catch
        {
            return "";
        }
    }
}
