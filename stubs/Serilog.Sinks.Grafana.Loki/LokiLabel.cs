// Replacement of Serilog.Sinks.Grafana.Loki (not served): a fixed label added to every stream.
namespace Serilog.Sinks.Grafana.Loki;

public class LokiLabel
{
    public string Key { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
}
