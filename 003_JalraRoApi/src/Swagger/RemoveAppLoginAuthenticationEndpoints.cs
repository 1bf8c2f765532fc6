/*
 * Removes the app-login operation and its AppLoginRequest schema from the OpenAPI document, then
 * drops any looked-up path whose operations are all gone.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class RemoveAppLoginAuthenticationEndpoints : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                // A leading slash is added and a trailing one trimmed to match the document's path
                // keys.
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                if (linkPath.ToLower().Equals("/api/AuthenticateApps/login/apps".ToLower()))
                {
                    var operationType = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc.Paths[linkPath].Operations.Remove(operationType);
                    swaggerDoc.Components.Schemas.Remove("AppLoginRequest");
                }

                // A route absent from Paths makes the dictionary indexer throw; the empty catch
                // skips to the next description.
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
