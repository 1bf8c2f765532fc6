/*
 * Strips the two API-key authentication routes, matched without regard to case, from the OpenAPI
 * document one operation at a time, and removes any looked-up path that ends up with no
 * operations. Each description is handled in its own try block, so a failed lookup or parse skips
 * only that description.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;


internal class RemoveExtendedApiKeyAuthenticationEndpoints : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                if (linkPath.ToLower().Equals("/api/auth/apiKey".ToLower()) || linkPath.ToLower().Equals("/api/authenticate/apiKey".ToLower()))
                {
                    // Enum.Parse ignores case, so "PUT" yields OperationType.Put.
                    var operationType = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc?.Paths[linkPath]?.Operations?.Remove(operationType);
                }

                if (swaggerDoc.Paths[linkPath] != null && !swaggerDoc.Paths[linkPath].Operations.Any())
                {
                    swaggerDoc.Paths.Remove(linkPath);
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
