/*
 * Sends Loki pushes as JSON with a fixed ApiKey header, through the base client's HttpClient.
 */
using Serilog.Sinks.Grafana.Loki.HttpClients;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace JalraRo.Api.Logging
{
    public class LokiHttpClientIM: BaseLokiHttpClient
    {
        public override async Task<HttpResponseMessage> PostAsync(string requestUri, Stream contentStream)
        {
            using var content = new StreamContent(contentStream);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
            content.Headers.Add("ApiKey", "<loki-api-key>");
            try
            {
                // On any exception the same content is posted once more, and an exception from
                // that second attempt reaches the caller. A non-success response is returned, not
                // thrown.
                return await HttpClient.PostAsync(requestUri, content).ConfigureAwait(false);
            }
            catch
            {
                return await HttpClient.PostAsync(requestUri, content).ConfigureAwait(false);
            }
        }
    }
}
