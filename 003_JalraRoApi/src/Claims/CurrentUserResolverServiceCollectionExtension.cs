namespace JalraRo.Api.Claims;

using System.Globalization;
using System.Security.Claims;
using JalraRo.BL.Base.CurrentUserResolverService.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
public static class CurrentUserResolverServiceCollectionExtension
{

    public static void AddUserResolver<T>(this IServiceCollection services) where T : class, ICurrentUserResolverService
    {
        services.AddHttpContextAccessor();
        services.AddTransient<ICurrentUserResolverService, T>();
        services.Configure<RequestLocalizationOptions>(options =>
        {
            var supportedCultures = new[]
            {
                        new CultureInfo("en"),
                        new CultureInfo("de"),
                        new CultureInfo("it")};

            options.DefaultRequestCulture = new RequestCulture(culture: new CultureInfo("en"), uiCulture: new CultureInfo("en"));
            options.SupportedCultures = supportedCultures;
            options.SupportedUICultures = supportedCultures;

            options.AddInitialRequestCultureProvider(new CustomRequestCultureProvider(async context =>
          {
              try
              {
                  var claimsIdentity = context.User.Identity as ClaimsIdentity;
                  var languageClaim = claimsIdentity?.FindFirst("language");

                  if (languageClaim != null)
                  {
                      var language = languageClaim.Value.ToLower();

                      if (language == "de" || language == "it" || language == "en")
                          return await Task.FromResult(new ProviderCultureResult(language));
                      return await Task.FromResult(new ProviderCultureResult("en"));
                  }
              }
              catch
              {
                  Log.Debug("No language detected in token");
              }
              return await Task.FromResult(new ProviderCultureResult("en"));
          }));
        });

    }

    public static void AddMetaDataUserResolver<T>(this IServiceCollection services) where T : class, IMetaDataCurrentUserResolverService
    {
        services.AddHttpContextAccessor();
        services.AddTransient<ICurrentUserResolverService, T>();
        services.AddTransient<IMetaDataCurrentUserResolverService, T>();
        services.Configure<RequestLocalizationOptions>(options =>
        {
            var supportedCultures = new[]
            {
                        new CultureInfo("en"),
                        new CultureInfo("de"),
                        new CultureInfo("it")};

            options.DefaultRequestCulture = new RequestCulture(culture: new CultureInfo("en"), uiCulture: new CultureInfo("en"));
            options.SupportedCultures = supportedCultures;
            options.SupportedUICultures = supportedCultures;

            options.AddInitialRequestCultureProvider(new CustomRequestCultureProvider(async context =>
           {
               try
               {
                   var claimsIdentity = context.User.Identity as ClaimsIdentity;
                   var languageClaim = claimsIdentity?.FindFirst("language");

                   if (languageClaim != null)
                   {
                       var language = languageClaim.Value.ToLower();

                       if (language == "de" || language == "it" || language == "en")
                           return await Task.FromResult(new ProviderCultureResult(language));
                       return await Task.FromResult(new ProviderCultureResult("en"));
                   }
               }
               catch
               {
                   Log.Debug("No language detected in token");
               }
               return await Task.FromResult(new ProviderCultureResult("en"));
           }));
        });

    }

    public static void AddScopedUserResolver<T>(this IServiceCollection services) where T : class, ICurrentUserResolverService
    {
        services.AddHttpContextAccessor();
        services.AddScoped<ICurrentUserResolverService, T>();
        services.Configure<RequestLocalizationOptions>(options =>
        {
            var supportedCultures = new[]
            {
                        new CultureInfo("en"),
                        new CultureInfo("de"),
                        new CultureInfo("it")};

            options.DefaultRequestCulture = new RequestCulture(culture: new CultureInfo("en"), uiCulture: new CultureInfo("en"));
            options.SupportedCultures = supportedCultures;
            options.SupportedUICultures = supportedCultures;

            options.AddInitialRequestCultureProvider(new CustomRequestCultureProvider(async context =>
           {
               try
               {
                   var claimsIdentity = context.User.Identity as ClaimsIdentity;
                   var languageClaim = claimsIdentity?.FindFirst("language");

                   if (languageClaim != null)
                   {
                       var language = languageClaim.Value.ToLower();

                       if (language == "de" || language == "it" || language == "en")
                           return await Task.FromResult(new ProviderCultureResult(language));
                       return await Task.FromResult(new ProviderCultureResult("en"));
                   }
               }
               catch
               {
                   Log.Debug("No language detected in token");
               }
               return await Task.FromResult(new ProviderCultureResult("en"));
           }));
        });

    }

}
