using Serilog.Events;

namespace JalraRo.Api.Logging;

/// <summary>
/// Self-referencing generic so the fluent setters return the derived options type.
/// </summary>
public class BaseLoggerOptions<T> where T : BaseLoggerOptions<T>
{
    internal LogEventLevel MinimumLevel { get; set; }

    internal BaseLoggerOptions()
    {
        // Error is the default unless a derived constructor sets something else.
        MinimumLevel = LogEventLevel.Error;
    }

    /// <summary>
    /// Sets the minimum log level for this provider, default is Error
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public T RestrictedToMinimumLevel(LogEventLevel level)
    {
        MinimumLevel = level;
        // The cast is valid because T must be the deriving type itself.
        return (T)this;
    }
}
