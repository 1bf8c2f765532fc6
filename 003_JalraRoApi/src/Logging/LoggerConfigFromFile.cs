/*
 * Plain holder for a single settable Serilog minimum log level.
 */
using Serilog.Events;

namespace JalraRo.Api.Logging;

public class LoggerConfigFromFile
{
    public Serilog.Events.LogEventLevel MinimumLevel { get; set; }
}
