/*
 * Document filter that adds whatever RadixConfigDetector.Find returns as an x-radix-config
 * extension written by OpenApiRadixConfigCollectionWriter. A null result or any exception leaves
 * the document unchanged.
 */
using JalraRo.Api.Configuration;
using JalraRo.Api.OpenApi.RadixConfig;
using Microsoft.OpenApi.Extensions;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;
using System.Text.Json;

namespace JalraRo.Api.Swagger;

internal class AddRadixConfigInfo : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        try
        {
            var radixConfigs = RadixConfigDetector.Find();
            if (radixConfigs != null)
            {
                swaggerDoc.AddExtension("x-radix-config",
                    new OpenApiRadixConfigCollectionWriter(radixConfigs));
            }
        }
        catch (Exception e) { }
    }
}
