/*
 * Registers this assembly's services: a Refit client for IIosApi, the MasterData and System
 * business layers, MediatR handlers found here, and the "Core" configuration section bound to
 * CoreConfig.
 */
using CYNOVIK.Core.BL.Radix.Config;
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Helpers.IosApi;
using CYNOVIK.System.BL;
using JalraRo.BL.Radix.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Refit;
using System.Net.Http;
using System.Reflection;

namespace CYNOVIK.Core.BL.Radix
{
    public static class Startup
    {
        public static void AddCoreBL(this Microsoft.Extensions.DependencyInjection.IServiceCollection services, Microsoft.Extensions.Configuration.IConfiguration Configuration)
        {
            // The base address comes from "Core:IosApiUrl" and falls back to the built-in URL when
            // that key is missing or null.
            services.AddRefitClient<IIosApi>().ConfigureHttpClient(c => c.BaseAddress = new global::System.Uri(Configuration["Core:IosApiUrl"] ?? "https://ios.example/ios.api"));
            services.AddMasterDataBL(Configuration);
            services.AddSystemBL(Configuration);
            // Scanning this assembly registers the Core query handlers, so the Core request types
            // resolve to them.
            services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(Startup).Assembly));
            services.ConfigureRadix<CoreConfig>(Configuration, "Core");
        }
    }
}
