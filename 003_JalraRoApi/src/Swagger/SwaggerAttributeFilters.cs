/*
 * Document filters that post-process the generated OpenAPI document using Swashbuckle's API
 * descriptions. Two of them add vendor extensions to paths whose actions carry marker attributes,
 * and three strip login endpoints. Each filter rebuilds the path key as "/" plus the relative path
 * without trailing slashes, so "api/Items/{id}/" becomes "/api/Items/{id}". The removal filters
 * also drop a path once its last operation is gone.
 */
using JalraRo.Api.OpenApi.Attributes;
using Microsoft.OpenApi.Any;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace JalraRo.Api.Swagger
{
    /// <summary>
    /// Adds x-options with needs-permission true when the method or its declaring controller type
    /// carries SwaggerSchemaApiPermissionAttribute, inherited attributes included.
    /// </summary>
    internal class AddPermissionInfo : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            foreach (var apiDescription in context.ApiDescriptions)
            {
                var route = "/" + apiDescription.RelativePath.TrimEnd('/');

                apiDescription.TryGetMethodInfo(out MethodInfo methodInfo);
                var controllerAttributePermission = methodInfo.DeclaringType.GetCustomAttribute<SwaggerSchemaApiPermissionAttribute>(true);
                var methodAttributePermission = methodInfo.GetCustomAttribute<SwaggerSchemaApiPermissionAttribute>(true);

                if ((controllerAttributePermission != null) || (methodAttributePermission != null))
                {
                    // Extensions sit on the path item, which every verb of the route shares. This
                    // check keeps a second action on the same route from calling Add with an
                    // existing key, which would throw.
                    if (swaggerDoc.Paths.ContainsKey(route) && !swaggerDoc.Paths[route].Extensions.ContainsKey("x-needsPermission") && !swaggerDoc.Paths[route].Extensions.ContainsKey("x-options"))
                    {
                        swaggerDoc.Paths[route].Extensions.Add("x-options", new OpenApiObject { { "needs-permission", new OpenApiBoolean(true) } });
                    }
                }
            }
        }
    }


    /// <summary>
    /// Like AddPermissionInfo, but it checks only the method and writes x-ergo with
    /// excludeForDynamicImport true.
    /// </summary>
    internal class AddErgoExcludeForDynamicImportAttribute : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            foreach (var apiDescription in context.ApiDescriptions)
            {
                var route = "/" + apiDescription.RelativePath.TrimEnd('/');

                apiDescription.TryGetMethodInfo(out MethodInfo methodInfo);
                var excludeAttribute = methodInfo.GetCustomAttribute<ErgoExcludeForDynamicMappingAttribute>(true);
                if (excludeAttribute != null)
                {
                    if (swaggerDoc.Paths.ContainsKey(route) && !swaggerDoc.Paths[route].Extensions.ContainsKey("x-ergo"))
                    {
                        swaggerDoc.Paths[route].Extensions.Add("x-ergo", new OpenApiObject { { "excludeForDynamicImport", new OpenApiBoolean(true) } });
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes the described operations of the user and app login routes and drops the LoginRequest
    /// and AppLoginRequest schemas.
    /// </summary>
    internal class RemoveAuthenticationEndpoints : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            // The try is per description, so a description without an HTTP verb or a route that
            // is not a document path key only skips that entry.
            foreach (var apiDescription in context.ApiDescriptions)
            {
                try
                {
                    var route = "/" + apiDescription.RelativePath.TrimEnd('/');
                    // The verb is parsed ignoring case, so "POST" maps to OperationType.Post.
                    var operation = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);

                    // This is containment on lowercased text, so "/api/Authenticate/login/apiKey"
                    // matches too and sub-routes of both login paths go.
                    if (route.ToLower().Contains("/api/Authenticate/login".ToLower()) ||
                        route.ToLower().Contains("/api/AuthenticateApps/login".ToLower()))
                    {
                        swaggerDoc.Paths[route].Operations.Remove(operation);
                        swaggerDoc.Components.Schemas.Remove("LoginRequest");
                        swaggerDoc.Components.Schemas.Remove("AppLoginRequest");
                    }

                    // A route missing from the document throws here and the catch skips it.
                    if (!swaggerDoc.Paths[route].Operations.Any())
                    {
                        swaggerDoc.Paths.Remove(route);
                    }
                }
                catch (Exception e) { }
            }
        }

    }

    /// <summary>
    /// The user client-credentials route matches by containment, so longer paths under it go too.
    /// The app route must match exactly, ignoring case.
    /// </summary>
    internal class RemoveClientSecretAuthenticationEndpoints : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            foreach (var apiDescription in context.ApiDescriptions)
            {
                try
                {
                    var route = "/" + apiDescription.RelativePath.TrimEnd('/');
                if (route.ToLower().Contains("/api/authenticate/login/client_credentials".ToLower()) ||
                    route.ToLower().Equals("/api/AuthenticateApps/login/client_credentials".ToLower()))
                {
                    var operation = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc.Paths[route].Operations.Remove(operation);
                }

                    if (!swaggerDoc.Paths[route].Operations.Any())
                    {
                        swaggerDoc.Paths.Remove(route);
                    }
                }
                catch (Exception e) { }
            }
        }

    }

    /// <summary>
    /// Both API key login routes must equal the path exactly, apart from letter case.
    /// </summary>
    internal class RemoveApiKeyAuthenticationEndpoints : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            foreach (var apiDescription in context.ApiDescriptions)
            {
                try
                {
                var route = "/" + apiDescription.RelativePath.TrimEnd('/');
                if (route.ToLower().Equals("/api/Authenticate/login/apiKey".ToLower()) ||
                    route.ToLower().Equals("/api/AuthenticateApps/login/apiKey".ToLower()))
                {
                    var operation = (OperationType)Enum.Parse(typeof(OperationType), apiDescription.HttpMethod, true);
                    swaggerDoc?.Paths[route]?.Operations?.Remove(operation);
                }

                if (!swaggerDoc.Paths[route].Operations.Any())
                {
                    swaggerDoc.Paths.Remove(route);
                }
                }
                catch (Exception e) { }
            }
        }

    }
}
