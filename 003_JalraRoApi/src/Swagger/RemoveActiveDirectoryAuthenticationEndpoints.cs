/*
 * Hides the two active-directory login routes from the generated OpenAPI document, one operation
 * at a time, and drops any looked-up path left with no operations. Errors for a description,
 * including a path key absent from the document, are swallowed, so one bad entry never stops the
 * rest.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class RemoveActiveDirectoryAuthenticationEndpoints : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                // For example, "api/Authenticate/login/activeDirectory/" becomes
                // "/api/Authenticate/login/activeDirectory".
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                if (linkPath.ToLower().Equals("/api/Authenticate/login/activeDirectory".ToLower()) || linkPath.ToLower().Equals("/api/AuthenticateApps/login/activeDirectory".ToLower()))
                {
                    // The parse ignores case, so "POST" maps to OperationType.Post.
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
