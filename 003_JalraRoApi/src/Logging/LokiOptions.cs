/*
 * Options for a remote log sink: the target URL, the application name, extra properties and a
 * force flag, with Error as the default level. AddProperty and Force return this, so they chain
 * after the inherited RestrictedToMinimumLevel.
 */
using Serilog.Events;

namespace JalraRo.Api.Logging;

public class LokiOptions : BaseLoggerOptions<LokiOptions>
{
    internal static readonly string LokiUrl = "https://logs.vendor.example/loki";
    /// <summary>
    /// Defaults to the name of the entry assembly of the host application.
    /// </summary>
    public string Application { get; set; } = (System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly()).GetName().Name;
    public string Url = LokiUrl;
    internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
    public bool ForceLogging { get; set; }

    internal LokiOptions(bool force = false)
    {
        MinimumLevel = LogEventLevel.Error;
        ForceLogging = force;
    }

    public LokiOptions AddProperty(string name, object value)
    {
        // Dictionary.Add throws ArgumentException when the same property name is added twice.
        Properties.Add(name, value);
        return this;
    }

    public LokiOptions Force(bool enable)
    {
        ForceLogging = enable;
        return this;
    }
}
