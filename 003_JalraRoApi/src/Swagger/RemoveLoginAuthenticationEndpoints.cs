/*
 * Removes the plain login operation and its LoginRequest schema from the OpenAPI document. The
 * match is exact after lowercasing, so longer routes such as the extended or active-directory
 * logins are not touched here.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class RemoveLoginAuthenticationEndpoints : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                if (linkPath.ToLower().Equals("/api/Authenticate/login".ToLower()))
                {
                    var operationType = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc.Paths[linkPath].Operations.Remove(operationType);
                    swaggerDoc.Components.Schemas.Remove("LoginRequest");
                }

                // This runs for every description; a route missing from Paths throws, and the
                // empty catch continues with the next one.
                if (!swaggerDoc.Paths[linkPath].Operations.Any())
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
