/*
 * Console logger options; lowers the inherited Error default to Debug.
 */
using Serilog.Events;

namespace JalraRo.Api.Logging;

public class ConsoleLogOptions : BaseLoggerOptions<ConsoleLogOptions>
{
    internal ConsoleLogOptions()
    {
        MinimumLevel = LogEventLevel.Debug;
    }
}
