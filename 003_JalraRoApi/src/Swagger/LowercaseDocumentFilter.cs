/*
 * Rewrites every OpenAPI path key so that each segment starts lowercase, leaving the rest of each
 * segment and the path items unchanged. Changed keys are collected first and applied after the
 * loop, because adding to or removing from Paths while enumerating it would throw.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class LowercaseDocumentFilter : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        OpenApiPaths paths = swaggerDoc.Paths;
        Dictionary<string, OpenApiPathItem> replacements = new();
        List<string> keysToRemove = new List<string>();
        foreach (var path in paths)
        {
            var newKey = "";
            var splits = path.Key.Split('/');
            foreach (var s in splits)
            {
                var lowerFirstChar = ToLowerFirstChar(s);
                if (lowerFirstChar.StartsWith('/'))
                {
                    newKey += lowerFirstChar;
                }
                else
                {
                    newKey += "/" + lowerFirstChar;
                }
            }

            // Example: "/api/Offers/{id}" splits into "", "api", "Offers" and "{id}", which builds
            // "//api/offers/{id}"; the empty first segment adds the extra slash that is trimmed
            // here.
            if (newKey.StartsWith("//"))
            {
                newKey = newKey.Substring(1);
            }

            if (newKey != path.Key)
            {
                keysToRemove.Add(path.Key);
                replacements.Add(newKey, path.Value);
            }
        }

        foreach (var keyValuePair in replacements)
        {
            swaggerDoc.Paths.Add(keyValuePair.Key, keyValuePair.Value);
        }

        foreach (var keyValuePair in keysToRemove)
        {
            swaggerDoc.Paths.Remove(keyValuePair);
        }
    }

    public string ToLowerFirstChar(string input)
    {
        if (string.IsNullOrEmpty(input))
            return input;
        // Only index 0 changes: "OfferItems" becomes "offerItems".
        string newString = char.ToLower(input[0]) + input.Substring(1);
        return newString;
    }
}
