/*
 * Registers this business layer's services in one extension call. It adds the MasterData and
 * System layers, the view context, MediatR handlers from this assembly, the RxPlusService
 * configuration section, and a Refit client for IIosApi whose base address comes from that
 * section.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Common.Helpers.IosApi;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.System.BL;
using MediatR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using JalraRo.BL.Radix.Configuration;
using Refit;

namespace CYNOVIK.RxPlusService.BL
{
    public static class Startup
    {
        public static void AddServicemanagementBL(
            this IServiceCollection services,
            IConfiguration Configuration)
        {
            // ADD DEPENDENCIES
            services.AddMasterDataBL(Configuration);
            services.AddSystemBL(Configuration);
            services.AddOracleDbContextPool<ServicemanagementViewContext>(Configuration);

            services.AddMediatR(cfg =>
            {
                // MediatR scans this assembly, so handlers added to it are registered without
                // further code.
                cfg.RegisterServicesFromAssembly(typeof(Startup).Assembly);
            });

            // ADD RADIX


            services.ConfigureRadix<RxPlusServiceConfig>(Configuration, "RxPlusService");
            IConfigurationSection RxPlusServiceConfig = Configuration.GetSection("RxPlusService");

            var IosApiUrl = RxPlusServiceConfig.GetValue<string>("IosApiUrl");
            // A missing or blank value falls back to a placeholder because new Uri throws on null
            // or empty input. Requests then go to that placeholder address.
            if (string.IsNullOrWhiteSpace(IosApiUrl))
            {
                IosApiUrl = "http://dummyUrl.for.IOS";
            }
            services.AddRefitClient<IIosApi>()
                .ConfigureHttpClient(c =>
                           {
                               c.BaseAddress = new Uri(IosApiUrl);
                           });



        }
    }
}
