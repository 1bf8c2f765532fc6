/*
 * Writes a list of Radix config entries as one JSON array inside an OpenAPI document. Each entry
 * is wrapped in its own writer at construction, and that writer emits the entry as one array
 * element.
 */
using JalraRo.Api.Configuration;
using Microsoft.OpenApi;
using Microsoft.OpenApi.Interfaces;
using Microsoft.OpenApi.Writers;

namespace JalraRo.Api.OpenApi.RadixConfig;

internal class OpenApiRadixConfigCollectionWriter : List<OpenApiRadixConfigWriter>, IOpenApiExtension
{
    public OpenApiRadixConfigCollectionWriter(List<OpenApiRadixConfig> collection)
    {
        // A null list leaves the collection empty, so Write emits an empty array.
        if (collection != null)
        {
            foreach (var config in collection)
            {
                Add(new OpenApiRadixConfigWriter(config));
            }
        }
    }

    public void Write(IOpenApiWriter writer, OpenApiSpecVersion specVersion)
    {
        if (writer != null && this != null)
        {
            writer.WriteStartArray();
            foreach (var config in this)
            {
                config.Write(writer, specVersion);
            }
            writer.WriteEndArray();
        }
    }
}
