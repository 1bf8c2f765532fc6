/*
 * Builds the Serilog pipeline for a host. LoggerOptions starts from a LoggerConfiguration that
 * drops Microsoft events below Information and enriches events from LogContext. Each LogTo call
 * appends a sink, and DefaultLogging adds console, file and Loki sinks in one go. ConfigureLogging
 * creates the options and applies the defaults only when no callback is given. It then builds a
 * bootstrap logger, stores it in Log.Logger and hands it to the host. Separately, AddIMBodyLogging
 * registers ASP.NET Core HTTP logging of request and response bodies.
 */
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using Serilog.AspNetCore;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Formatting.Display;
using Serilog.Sinks.Grafana.Loki;
using System;
using System.Collections.Generic;
using Environments = Microsoft.Extensions.Hosting.Environments;

namespace JalraRo.Api.Logging
{
    public class LoggerOptions
    {
        /// <summary>
        /// Property names attached to Loki events; they are also sent as Loki labels.
        /// </summary>
        private const string Application = "application";
        private const string Source = "source";
        /// <summary>
        /// Null until LogToFile runs; it then holds that call's settings.
        /// </summary>
        internal FileLoggerOptions fileLoggerOptions { get; set; }
        internal LokiOptions Loki { get; set; }
        internal LoggerConfiguration LoggerConfig{ get; set; }

        internal LoggerOptions()
        {
            // Events from Microsoft sources below Information, such as routing Debug lines, are
            // dropped here; each sink's own minimum level then filters further.
            LoggerConfig = new LoggerConfiguration()
                .MinimumLevel.Override("Microsoft", LogEventLevel.Information)
                .Enrich.FromLogContext();
        }

        /// <summary>
        /// Replaces the global Log.Logger and returns it, so it must run after all LogTo calls.
        /// Sinks added later are not part of the built logger.
        /// </summary>
        internal ILogger Build()
        {
            return Log.Logger = LoggerConfig.CreateBootstrapLogger();  
        }
        
        internal bool IsDevelopment()
        {
            // An exact match with "Development"; when the variable is unset this is false, so Loki
            // logging is on.
            var envName= Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
            return envName == Environments.Development;
        }

        public LoggerOptions LogToConsole(Action<ConsoleLogOptions> options)
        {
            var consoleOptions = new ConsoleLogOptions();
            options?.Invoke(consoleOptions);
            // Each call appends another console sink, so calling it twice prints every event
            // twice.
            LoggerConfig = LoggerConfig.WriteTo.Console(restrictedToMinimumLevel: consoleOptions.MinimumLevel);
            return this;
        }

        public LoggerOptions LogToLoki(Action<LokiOptions> config = null)
        {
            // Replaced on each call. The sink is added only outside Development, unless
            // ForceLogging is set.
            Loki = new LokiOptions();
            config?.Invoke(Loki);
            if (Loki.ForceLogging || !IsDevelopment())
            {
                // Each name listed here is sent to Loki as an index label when the event carries
                // that property. Keys from Loki.Properties are added below, so they become labels
                // as well. Bodies and request or connection ids are no labels: each value would
                // make a stream of its own and put the body into the index.
                var propertiesAsLabels = new List<string> {"level", Application, Source, "RequestPath", "Method"};
                propertiesAsLabels.AddRange(new List<string> {"RequestMethod", "StatusCode", "EventId","contextType","provider"});
                foreach(var property in Loki.Properties)
                {
                    // Enriches the root configuration, so console and file events carry these
                    // properties too, not only Loki events.
                    LoggerConfig = LoggerConfig.Enrich.WithProperty(property.Key, property.Value);
                    propertiesAsLabels.Add(property.Key);
                }

                // Wrapped in a sub-logger so the Loki minimum level and the health-check filter
                // apply only to this sink.
                LoggerConfig = LoggerConfig.WriteTo.Logger(lc =>
                {
                    // Application falls back to an assembly name from GetCallingAssembly when it
                    // is not set, and Source is always "Server". Only the message and exception go
                    // into the line body; level and the other listed properties travel as labels.
                    lc.MinimumLevel.Is(Loki.MinimumLevel).Enrich.WithProperty(Application, Loki.Application ?? System.Reflection.Assembly.GetCallingAssembly().GetName().Name)
                    .Enrich.WithProperty(Source,"Server")
                    .WriteTo.GrafanaLoki(Loki.Url,
                        labels: null,
                        propertiesAsLabels: propertiesAsLabels,
                        textFormatter: new MessageTemplateTextFormatter(outputTemplate:"{Message:lj}{NewLine}{Exception}", formatProvider:null),
                        httpClient:new LokiHttpClientIM())
                    .Filter.ByExcluding(FilterEndpoints);
                });
            }
            return this;
        }     
        
        /// <summary>
        /// Returns true to exclude an event, which is the meaning Filter.ByExcluding expects.
        /// </summary>
        bool FilterEndpoints(LogEvent logEvent)
        {
            if (logEvent.Properties.TryGetValue("Path", out var path))
            {
                // A string property renders with surrounding quotes, so they are trimmed before
                // the exact comparison; a quoted /IsAlive becomes /isalive and is excluded.
                string pathString = path.ToString().Trim('"').ToLower();
                if (pathString == "/isalive" || pathString == "/ishealthy")
                {
                    return true;
                }
            }
            if(logEvent.Properties.TryGetValue("RequestPath", out var reqPath))
            {
                // No trim is needed because Contains ignores the quotes; any path containing
                // /isalive, such as /api/isalive/check, is excluded.
                string pathString = reqPath.ToString().ToLower();
                if (pathString.Contains("/isalive")|| pathString.Contains("/ishealthy"))
                {
                    return true;
                }
            }
            
            return false;
        }

        public LoggerOptions LogToFile(Action<FileLoggerOptions>? config=null)
        {
            fileLoggerOptions = new FileLoggerOptions();
            config?.Invoke(fileLoggerOptions);
            LoggerConfig = LoggerConfig.WriteTo.Logger(lc =>
            {
                // Rolls daily, with the date placed after "log-" in the file name, and also at
                // 20971520 bytes (20 MiB). It keeps the newest 31 files, and shared: false lets
                // only one process write them.
                lc.WriteTo.File(System.IO.Path.Combine(fileLoggerOptions.LogPath, "log-.log"),
                    restrictedToMinimumLevel: fileLoggerOptions.MinimumLevel,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    fileSizeLimitBytes: 20971520,
                    rollOnFileSizeLimit: true,
                    rollingInterval: RollingInterval.Day,
                    shared: false,
                    retainedFileCountLimit: 31)
                .Filter.ByExcluding(FilterEndpoints);
            });
            return this;
        }
        
        public LoggerOptions DefaultLogging(Action<DefaultLogOptions>? config=null, string? application = null)
        {
            // When application is null, the name of the assembly that called DefaultLogging is
            // sent to Loki as the application.
            var applicationName = application ?? System.Reflection.Assembly.GetCallingAssembly().GetName().Name;
            var options = new DefaultLogOptions();
            config?.Invoke(options);
            // The callback's options only set the console level; the file and Loki levels are
            // fixed at Information and Error.
            LogToConsole(consoleOptions =>
            {
                consoleOptions.RestrictedToMinimumLevel(options.MinimumLevel);
            });
             
            LogToFile(options =>
            {
                options.RestrictedToMinimumLevel(LogEventLevel.Information);
            });
            
            // Still subject to LogToLoki's Development check, so in Development nothing goes to
            // Loki by default.
            LogToLoki(options =>
            {
                options.RestrictedToMinimumLevel(LogEventLevel.Error); 
                options.Application = applicationName;
            });
            
            return this;
        }
    }
    
    public static class LoggingExtension {
        public static Microsoft.Extensions.Hosting.IHostBuilder ConfigureLogging(this Microsoft.Extensions.Hosting.IHostBuilder builder, Action<LoggerOptions>? config = null)
        {
            var options = new LoggerOptions();
            // Defaults apply only when there is no callback; a callback starts with no sinks and
            // must add its own.
            if(config == null){
                options.DefaultLogging();
            }
            config?.Invoke(options);
            // Hands the logger just built to the host, not Log.Logger read again, which a host
            // built at the same time may have replaced. Later Serilog configuration on the host is
            // not needed.
            builder.UseSerilog(options.Build());
            return builder;
        }
        
        public static void AddIMBodyLogging(this IServiceCollection services){
           services.AddHttpLogging(logging =>
            {
                // Only request and response bodies are logged, each cut at 4096 bytes. Entries
                // appear only once the HTTP logging middleware is in the pipeline.
                logging.LoggingFields = Microsoft.AspNetCore.HttpLogging.HttpLoggingFields.RequestBody |
                                        Microsoft.AspNetCore.HttpLogging.HttpLoggingFields.ResponseBody;
                logging.RequestBodyLogLimit = 4096;
                logging.ResponseBodyLogLimit = 4096;
            });
        }
    }  
}
