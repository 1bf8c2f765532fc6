// Replacement of Serilog.Sinks.Grafana.Loki (not served): batching sink that groups the events by
// their labels and pushes them to <uri>/loki/api/v1/push.
using System.Text.Json;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Sinks.Grafana.Loki.HttpClients;

namespace Serilog.Sinks.Grafana.Loki;

internal sealed class LokiSink : IBatchedLogEventSink, IDisposable
{
    private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private readonly string _pushUri;
    private readonly IReadOnlyList<LokiLabel> _labels;
    private readonly IReadOnlyList<string> _propertiesAsLabels;
    private readonly ITextFormatter _textFormatter;
    private readonly BaseLokiHttpClient _httpClient;

    public LokiSink(string uri, IEnumerable<LokiLabel>? labels, IEnumerable<string>? propertiesAsLabels,
        ITextFormatter textFormatter, BaseLokiHttpClient httpClient)
    {
        _pushUri = uri.TrimEnd('/') + "/loki/api/v1/push";
        _labels = labels?.ToList() ?? new List<LokiLabel>();
        _propertiesAsLabels = propertiesAsLabels?.Distinct().ToList() ?? new List<string> { "level" };
        _textFormatter = textFormatter;
        _httpClient = httpClient;
    }

    public async Task EmitBatchAsync(IReadOnlyCollection<LogEvent> batch)
    {
        // One stream per distinct label set, the lines in the order they were logged.
        var streams = new Dictionary<string, (SortedDictionary<string, string> Labels, List<(string Time, string Line)> Values)>();
        foreach (var logEvent in batch)
        {
            var labels = GetLabels(logEvent);
            var key = string.Join("\n", labels.Select(l => l.Key + "=" + l.Value));
            if (!streams.TryGetValue(key, out var stream))
            {
                stream = (labels, new List<(string, string)>());
                streams.Add(key, stream);
            }

            using var line = new StringWriter();
            _textFormatter.Format(logEvent, line);
            var nanoseconds = (logEvent.Timestamp.UtcDateTime - UnixEpoch).Ticks * 100;
            stream.Values.Add((nanoseconds.ToString(), line.ToString()));
        }

        using var body = new MemoryStream();
        using (var writer = new Utf8JsonWriter(body))
        {
            writer.WriteStartObject();
            writer.WriteStartArray("streams");
            foreach (var stream in streams.Values)
            {
                writer.WriteStartObject();
                writer.WriteStartObject("stream");
                foreach (var label in stream.Labels)
                    writer.WriteString(label.Key, label.Value);
                writer.WriteEndObject();
                writer.WriteStartArray("values");
                foreach (var value in stream.Values)
                {
                    writer.WriteStartArray();
                    writer.WriteStringValue(value.Time);
                    writer.WriteStringValue(value.Line);
                    writer.WriteEndArray();
                }
                writer.WriteEndArray();
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }
        body.Position = 0;

        using var response = await _httpClient.PostAsync(_pushUri, body).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
            SelfLog.WriteLine("Loki push to {0} answered {1}", _pushUri, (int)response.StatusCode);
    }

    public Task OnEmptyBatchAsync() => Task.CompletedTask;

    private SortedDictionary<string, string> GetLabels(LogEvent logEvent)
    {
        var labels = new SortedDictionary<string, string>();
        foreach (var label in _labels)
            labels[label.Key] = label.Value;

        foreach (var name in _propertiesAsLabels)
        {
            if (name == "level")
            {
                labels[name] = logEvent.Level.ToString().ToLowerInvariant();
            }
            else if (logEvent.Properties.TryGetValue(name, out var value))
            {
                labels[name] = value is ScalarValue { Value: not null } scalar
                    ? scalar.Value.ToString() ?? string.Empty
                    : value.ToString();
            }
        }

        return labels;
    }

    public void Dispose()
    {
        _httpClient.Dispose();
    }
}
