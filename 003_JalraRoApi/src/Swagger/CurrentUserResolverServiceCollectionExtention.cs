/*
 * Registers Swagger generation with one "v1" document and picks its filters from the registrations
 * in the service collection. With security on, it defines the Bearer scheme and adds a removal
 * filter for each login endpoint family whose service is absent. Without security, all login
 * endpoints are removed. The attribute, lowercase, Radix and XML documentation steps are added in
 * both cases.
 */
using JalraRo.BL.Versioning;
using JalraRo.Api.OpenApi.Docs;
using System.Linq;
using System.Reflection;
using JalraRo.Api.Security;
using JalraRo.Api.Security.Services;
using JalraRo.Api.Versioning;
using JalraRo.BL.Base.Security;
using JalraRo.Core.BL.Security;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace JalraRo.Api.Swagger;

public static class CurrentUserResolverServiceCollectionExtention
{
    /// <summary>
    /// True only for a registration whose service type is exactly the given type and that names an
    /// implementation type; factory and instance registrations do not count.
    /// </summary>
    private static bool HasImplementationOf(IServiceCollection services, Type implementation) =>
        services
            .Where(d => d.ServiceType == implementation)
            .Where(d => d.ImplementationType != null)
            .Select(d => d.ImplementationType)
            .Any();

    /// <summary>
    /// Create yaml doc for api
    /// </summary>
    /// <param name="description">Is used in the html files</param>
    /// <param name="useSimplyIncludeXmlComments">parse all xml comments in OUR cs files</param>
    public static void AddIMOpenApis(this IServiceCollection services,
        bool isSecurity, object entryPoint, string description = "", bool useSimplyIncludeXmlComments = false)
    {
        // AddSwaggerGen runs this delegate when the options are first resolved, not now, so the
        // checks below also see services registered after this call.
        services.AddSwaggerGen(swagger =>
        {
            //Specify name Version in generated YAML file manually            
            swagger.SwaggerDoc("v1", new OpenApiInfo()
            {
                Version = VersionsHelper.GetCurrentApiVersion(),
                Title = Assembly.GetEntryAssembly()?.GetName().Name,
                Description = description
            });

            if (isSecurity)
            {
                // The name Bearer must match the Id that AuthOperationFilter references, or
                // operations would point at an undefined scheme.
                swagger.AddSecurityDefinition("Bearer", new OpenApiSecurityScheme
                {
                    Name = "Authorization",
                    Type = SecuritySchemeType.ApiKey,
                    Scheme = "Bearer",
                    BearerFormat = "JWT",
                    In = ParameterLocation.Header,
                    Description = "Enter 'Bearer' [space] and then your valid token in the text input below.\r\n\r\nExample: \"Bearer eyJhbGciOiJIUzI1NiIsInR5cCI6IkpXVCJ9\""
                });

                swagger.EnableAnnotations();//The generator will be annotation aware  
                swagger.OperationFilter<AuthOperationFilter>();
                if (!HasImplementationOf(services, typeof(IExtendedLoginService)))
                    swagger.DocumentFilter<RemoveAppLoginAuthenticationEndpoints>();
                if (!HasImplementationOf(services, typeof(ILoginService)))
                    swagger.DocumentFilter<RemoveLoginAuthenticationEndpoints>();
                // These two checks match the concrete class under any service type, unlike
                // HasImplementationOf.
                if (!services.Any(x => x.ImplementationType == typeof(ClientSecretLoginService)))
                    swagger.DocumentFilter<RemoveClientSecretAuthenticationEndpoints>();
                if (!services.Any(x => x.ImplementationType == typeof(ApiKeyLoginService)))
                    swagger.DocumentFilter<RemoveApiKeyAuthenticationEndpoints>();
                if (!HasImplementationOf(services, typeof(IExtendedApiKeyLoginService)))
                    swagger.DocumentFilter<RemoveExtendedApiKeyAuthenticationEndpoints>();
                if (!HasImplementationOf(services, typeof(IActiveDirectoryLoginService)))
                    swagger.DocumentFilter<RemoveActiveDirectoryAuthenticationEndpoints>();

                if (!HasImplementationOf(services, typeof(IExtendedMetaDataLoginService)))
                    swagger.DocumentFilter<RemoveExtendedMetaDataAuthenticationEndpoints>();

                swagger.DocumentFilter<AddPermissionInfo>();//add permission info
            }
            else
            {
                swagger.DocumentFilter<RemoveAuthenticationEndpoints>();
            }


            // This check sits outside the security branch, so the Active Directory config
            // endpoints are dropped whenever ActiveDirectoryConfig has no implementation-type
            // registration.
            if (!HasImplementationOf(services, typeof(ActiveDirectoryConfig)))
            {
                swagger.DocumentFilter<RemoveActiveDirectoryConfigEndpoints>();
            }

            swagger.DocumentFilter<AddErgoExcludeForDynamicImportAttribute>();//Add attribute for excluding dynamic import
            swagger.DocumentFilter<LowercaseDocumentFilter>();//Doc for url in lowercase


            swagger.DocumentFilter<AddRadixConfigInfo>();//Add Radix config info

            // The entry assembly supplies both the document title and the XML documentation merged
            // by AddGeneratedIMDocs.
            swagger.AddGeneratedIMDocs(Assembly.GetEntryAssembly(), useSimplyIncludeXmlComments);

            // Any registration of IVersionCheckService counts here, including factory or instance
            // registrations.
            if (!services.Any(x => x.ServiceType == typeof(IVersionCheckService)))
                swagger.DocumentFilter<RemoveVersionCheckEndpoint>();
        });
    }
}
