/*
 * Marker attributes with no members, read by the Swagger document filters.
 */
namespace JalraRo.Api.OpenApi.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ErgoExcludeForDynamicMappingAttribute : Attribute
    {
    }

    public class SwaggerSchemaApiPermissionAttribute : Attribute
    {
    }
}
