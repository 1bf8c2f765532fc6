/*
 * Registers the caller's IVersionCheckService implementation as transient, so
 * VersionCheckController gets a new instance each time it is created.
 */
using System.Text.Json.Serialization;
using JalraRo.Api.Exceptions;
using JalraRo.Api.Helpers;
using JalraRo.BL.Versioning;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Versioning.VersionCheck
{
    public static class VersionCheckExtension
    {
        public static void AddIMVersionCheck<T>(this IServiceCollection services) where T : class, IVersionCheckService
        {
            services.AddTransient<IVersionCheckService, T>();
        }


    }
}
