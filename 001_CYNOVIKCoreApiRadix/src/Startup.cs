/*
 * Wires the Radix API into ASP.NET Core. ConfigureServices registers controllers with the IM JSON
 * serializer, the core business layer and the Radix database context pool. It adds API key
 * security keyed to CoreLoginService and resolves users through TokenCurrentUserResolverService.
 * It also registers CORS, OpenApi, monitoring, health checks, telemetry, response caching, body
 * logging and version checks. Configure then builds the request pipeline, ending with default and
 * static files.
 */
using CYNOVIK.Core.BL.Radix;
using CYNOVIK.Core.BL.Radix.Feature.VersionCheck;
using CYNOVIK.Core.BL.Radix.Features.Login;
using JalraRo.Api;
using JalraRo.Api.Claims;
using JalraRo.Api.DbContexts;
using JalraRo.Api.Helpers;
using JalraRo.Api.Logging;
using JalraRo.Api.Monitoring;
using JalraRo.Api.OpenApi;
using JalraRo.Api.OpenTelemetry;
using JalraRo.Api.Security;
using JalraRo.Api.Serializers;
using JalraRo.Api.Swagger;
using JalraRo.Api.Versioning.VersionCheck;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.ResponseCaching;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;

namespace CYNOVIK.Core.Api.Radix;

//#################################################################################################
public class Startup(IConfiguration configuration)
{
    public IConfiguration Configuration { get; } = configuration;

    //#############################################################################################
    public void ConfigureServices(IServiceCollection services)
    {
        services.AddControllers().AddIMJsonSerializer();

        services.AddCoreBL(Configuration);

        services.AddRadixDbContextPool<TokenCurrentUserResolverService>();

        services.AddDbMountContexts();

        services.AddIMExtendedApiKeySecurity<CoreLoginService>(Configuration);

        services.AddUserResolver<TokenCurrentUserResolverService>();

        services.AddIMCors();

        // If reading Documentation.md throws, the empty catch swallows the error and the OpenApi
        // description stays empty.
        var markdown = "";
        try
        {
            // Searches the assemblies referenced by the executing assembly for a resource named
            // Documentation.md.
            markdown = Assembly.GetExecutingAssembly().GetReferencedAssemblies().ReadResourcesAsync("Documentation.md");
        }
        catch { }
        services.AddIMOpenApis(isSecurity: true, entryPoint: this, description: markdown);

        services.AddIMMonitoring();

        services.AddHealthChecks();

        services.AddIMOpenTelemetry();

        // This sample sets up response caching with the default settings.
        // Additional options can be configured by specifying ResponseCachingOptions in AddResponseCaching.
        services.AddResponseCaching();

        //آنالیز بدنه پیام های ارسالی به سرور
        services.AddIMBodyLogging();

        services.AddIMVersionCheck<VersionCheckService>();
    }

    //#############################################################################################
    public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
    {
        app.UseIMCors();

        app.UseOpenApi();

        //بتوان خطاهای سرورو بدست آورد UseIMMonitoring بعد از
        app.UseIMMonitoring();

        app.UseIMCoreApi(true, false);

        // UseDefaultFiles only rewrites a directory request to a default file name, so it must run
        // before UseStaticFiles, which then serves that file.
        app.UseDefaultFiles();
        app.UseStaticFiles();
    }
}
