// Replacement of Serilog.Sinks.Grafana.Loki (not served): WriteTo.GrafanaLoki with the arguments
// JalraRo.Api passes.
using Serilog.Configuration;
using Serilog.Formatting;
using Serilog.Formatting.Display;
using Serilog.Sinks.Grafana.Loki.HttpClients;

namespace Serilog.Sinks.Grafana.Loki;

public static class LoggerConfigurationLokiExtensions
{
    /// <summary>
    /// Sends the events in batches (up to 1000 events, at least every 2 seconds) to the Loki
    /// server at <paramref name="uri"/>.
    /// </summary>
    public static LoggerConfiguration GrafanaLoki(this LoggerSinkConfiguration sinkConfiguration, string uri,
        IEnumerable<LokiLabel>? labels = null, IEnumerable<string>? propertiesAsLabels = null,
        ITextFormatter? textFormatter = null, BaseLokiHttpClient? httpClient = null)
    {
        var sink = new LokiSink(uri, labels, propertiesAsLabels,
            textFormatter ?? new MessageTemplateTextFormatter("{Message:lj}{NewLine}{Exception}"),
            httpClient ?? new DefaultLokiHttpClient());

        return sinkConfiguration.Sink(sink, new BatchingOptions
        {
            BatchSizeLimit = 1000,
            BufferingTimeLimit = TimeSpan.FromSeconds(2)
        });
    }
}
