/*
 * Starts the web host: Main builds the host that CreateHostBuilder describes and runs it.
 * CreateHostBuilder layers the default host setup, a content root from PathHelper.GetBasePath,
 * DefaultLogging, and IMDeployment with Startup plus the Radix configuration.
 */
using JalraRo.Api.Deployment;
using JalraRo.Api.Helpers;
using JalraRo.Api.Logging;
using JalraRo.BL.Radix.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

namespace CYNOVIK.Core.Api.Radix;

//#################################################################################################
public static class Program
{
    public static void Main(string[] args)
    {
        // Run blocks the calling thread until the host shuts down.
        CreateHostBuilder(args).Build().Run();
    }


    //#############################################################################################
    public static IHostBuilder CreateHostBuilder(string[] args)
    {
        return Host.CreateDefaultBuilder(args)
            .UseContentRoot(PathHelper.GetBasePath())
            .ConfigureLogging(options =>
            {
                options.DefaultLogging();
            })
            .IMDeployment<Startup>(options =>
            {
                options.AddRadixConfiguration();
            });
    }
}
