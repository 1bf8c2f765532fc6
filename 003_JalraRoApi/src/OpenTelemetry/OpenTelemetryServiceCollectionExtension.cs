/*
 * Registers OpenTelemetry for the service. Traces come from ASP.NET Core requests and Entity
 * Framework Core commands and are exported over OTLP gRPC, and ASP.NET Core metrics are collected
 * as well. Traces and metrics carry the same resource, named after the entry assembly and
 * versioned with the current API version.
 */
using JalraRo.Api.Versioning;
using Microsoft.Extensions.DependencyInjection;
using OpenTelemetry.Exporter;
using OpenTelemetry.Instrumentation.EntityFrameworkCore;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;
using System.Reflection;

namespace JalraRo.Api.OpenTelemetry;

public static class OpenTelemetryServiceCollectionExtension
{
    public static void AddIMOpenTelemetry(this IServiceCollection services)
    {
        // Falls back to a fixed service name when the entry assembly is unavailable.
        var name = Assembly.GetEntryAssembly()?.GetName().Name ?? "Zallador";

        services.AddOpenTelemetry()
            .WithTracing(b => b
                .AddAspNetCoreInstrumentation()
                .AddEntityFrameworkCoreInstrumentation(o =>
                {
                    // SetDbStatementForText/-ForStoredProcedure are gone from instrumentation 1.20,
                    // which records the statement text of every command itself.
                })
                .AddOtlpExporter(o =>
                {
                    // Only the protocol is set here; the endpoint comes from the exporter's
                    // defaults or its standard environment variables.
                    o.Protocol = OtlpExportProtocol.Grpc;
                })
                .ConfigureResource(resource =>
                    resource.AddService(name, serviceVersion: VersionsHelper.GetCurrentApiVersion())
                )
            )
            .WithMetrics(metricsProviderBuilder =>
                metricsProviderBuilder
                    .ConfigureResource(resource =>
                    resource.AddService(name, serviceVersion: VersionsHelper.GetCurrentApiVersion())
                )
                    .AddAspNetCoreInstrumentation()
            );
    }
}
