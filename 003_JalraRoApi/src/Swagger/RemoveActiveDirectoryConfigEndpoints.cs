/*
 * Hides from the OpenAPI document every operation whose route contains the active-directory config
 * prefix. The comparison ignores case, and nested routes below the prefix match too. Paths left
 * empty are removed. Errors for a description, such as a route missing from the document, are
 * caught and ignored.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class RemoveActiveDirectoryConfigEndpoints : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                if (linkPath.ToLower().Contains("/api/authenticate/activeDirectory/config".ToLower()))
                {
                    // The parse ignores case and turns an HTTP method like "GET" into
                    // OperationType.Get.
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
