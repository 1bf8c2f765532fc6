// Replacement of Serilog.Sinks.Grafana.Loki (not served): base of the HTTP clients that push
// batches to Loki; derived clients decide how a push is posted.
namespace Serilog.Sinks.Grafana.Loki.HttpClients;

public abstract class BaseLokiHttpClient : IDisposable
{
    protected readonly HttpClient HttpClient;

    protected BaseLokiHttpClient(HttpClient? httpClient = null)
    {
        HttpClient = httpClient ?? new HttpClient();
    }

    /// <summary>
    /// Posts one push request (JSON of the Loki push API) to the given URI.
    /// </summary>
    public abstract Task<HttpResponseMessage> PostAsync(string requestUri, Stream contentStream);

    public virtual void Dispose()
    {
        HttpClient.Dispose();
    }
}

/// <summary>
/// Client used when the caller passes none: posts the JSON as it is.
/// </summary>
internal sealed class DefaultLokiHttpClient : BaseLokiHttpClient
{
    public override async Task<HttpResponseMessage> PostAsync(string requestUri, Stream contentStream)
    {
        using var content = new StreamContent(contentStream);
        content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
        return await HttpClient.PostAsync(requestUri, content).ConfigureAwait(false);
    }
}
