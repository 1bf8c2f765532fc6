/*
 * Sets up the web service. ConfigureServices registers controllers with the shared JSON
 * serializer, the business layer, database contexts, login and Active Directory security, CORS,
 * OpenAPI, monitoring, health checks, telemetry, response caching, body logging and version
 * checks. Configure then builds the request pipeline. The host calls ConfigureServices before
 * Configure, so the services the middleware needs are registered by the time the pipeline is
 * assembled.
 */
using JalraRo.Api;
using JalraRo.Api.Claims;
using JalraRo.Api.DbContexts;
using JalraRo.Api.Logging;
using JalraRo.Api.Monitoring;
using JalraRo.Api.OpenApi;
using JalraRo.Api.OpenTelemetry;
using JalraRo.Api.Security;
using JalraRo.Api.Serializers;
using JalraRo.Api.Swagger;
using JalraRo.Api.Versioning.VersionCheck;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Features.V0.Login;
using CYNOVIK.RxPlusService.BL;
using CYNOVIK.RxPlusService.BL.Feature.VersionCheck;

namespace CYNOVIK.RxPlusService.Api
{
    public class Startup(IConfiguration configuration)
    {
        public IConfiguration Configuration { get; } = configuration;

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers().AddIMJsonSerializer();
            services.AddServicemanagementBL(Configuration);
            // TokenCurrentUserResolverService is given both to the DbContext pool here and to
            // AddUserResolver below, so the database layer and the API use the same resolver type.
            services.AddRadixDbContextPool<TokenCurrentUserResolverService>();
            services.AddDbMountContexts();
            services.AddIMExtendedSecurity<ExtendedLoginCommand>(Configuration);
            services.AddUserResolver<TokenCurrentUserResolverService>();
            services.AddActiveDirectorySecurity<ActiveDirectoryLoginServiceRadix>(Configuration, true, "AdBearer");
            services.AddIMCors();
            services.AddIMOpenApis(isSecurity: true, this);
            services.AddIMMonitoring();
            services.AddHealthChecks();
            services.AddIMOpenTelemetry();
            services.AddResponseCaching();
            services.AddIMBodyLogging();
            services.AddIMVersionCheck<VersionCheckService>();
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            app.UseIMCors();
            app.UseOpenApi();            
            app.UseIMMonitoring();
            app.UseIMCoreApi();
            // UseDefaultFiles has to run before UseStaticFiles. It only rewrites a directory
            // request to a default file name, and UseStaticFiles then serves that file.
            app.UseDefaultFiles();
            app.UseStaticFiles();
        }
    }
}
