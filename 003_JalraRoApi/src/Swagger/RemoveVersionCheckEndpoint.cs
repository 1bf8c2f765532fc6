/*
 * Removes every operation whose route contains "/versionCheck", together with the
 * VersionCheckResult schema, then drops paths with no operations left. Contains here is ordinal
 * and case-sensitive, unlike the matches that ignore case elsewhere, so "/versioncheck" would not
 * match.
 */
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

internal class RemoveVersionCheckEndpoint : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (ApiDescription apiDescription in context.ApiDescriptions)
        {
            try
            {
                var linkPath = "/" + apiDescription.RelativePath.TrimEnd('/');

                if (linkPath.Contains("/versionCheck"))
                {
                    var operationType = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc.Paths[linkPath].Operations.Remove(operationType);
                    swaggerDoc.Components.Schemas.Remove("VersionCheckResult");
                }

                // A route absent from Paths throws on lookup, and the empty catch skips it.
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
