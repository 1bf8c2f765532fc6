/*
 * Removes the operations of the two extended login routes from the OpenAPI document and deletes
 * paths left without operations. The emptiness check runs for every described route, not only the
 * matches, so any already-empty path the descriptions reach is dropped too.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class RemoveExtendedMetaDataAuthenticationEndpoints : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                // Both sides are lowercased, so "/api/authenticate/login/Extended" also matches.
                if (linkPath.ToLower().Equals("/api/Authenticate/login/extended".ToLower()) || linkPath.ToLower().Equals("/api/AuthenticateApps/login/extended".ToLower()))
                {
                    var operationType = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc?.Paths[linkPath]?.Operations?.Remove(operationType);
                }

                // Missing keys throw here and are swallowed below.
                if (swaggerDoc.Paths[linkPath] != null && !swaggerDoc.Paths[linkPath].Operations.Any())
                {
                    swaggerDoc.Paths.Remove(linkPath);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
