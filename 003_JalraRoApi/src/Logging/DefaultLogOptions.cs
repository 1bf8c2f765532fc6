using Serilog.Events;

namespace JalraRo.Api.Logging;

/// <summary>
/// Class used to set in Startup/Program to return a Console sink with a specific minimum level.
/// </summary>
public class DefaultLogOptions : BaseLoggerOptions<DefaultLogOptions>
{
    /// <summary>
    /// The default sink also starts at Debug level.
    /// </summary>
    internal DefaultLogOptions()
    {
        MinimumLevel = LogEventLevel.Debug;
    }
}
