/*
 * Starts the service. It builds a default host rooted at PathHelper's base path with the shared
 * logging setup, lets IMDeployment wire in Startup and the Radix configuration, then runs until
 * shutdown.
 */
using JalraRo.Api.Deployment;
using JalraRo.Api.Logging;
using JalraRo.Api.Helpers;
using JalraRo.BL.Radix.Configuration;

namespace CYNOVIK.RxPlusService.Api;

public static class Program
{
    public static void Main(string[] args)
    {
        CreateHostBuilder(args).Build().Run();
    }

    public static IHostBuilder CreateHostBuilder(string[] args) =>
        DeploymentExtension.IMDeployment<Startup>(
            Host.CreateDefaultBuilder(args)
                .UseContentRoot(PathHelper.GetBasePath())
                .ConfigureLogging(options => options.DefaultLogging()),  
            options => options.AddRadixConfiguration()
        );
}
