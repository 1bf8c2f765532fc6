using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using Microsoft.AspNetCore.Mvc.Controllers;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Authorization;

namespace JalraRo.Api.Swagger;

/// <summary>
/// Adds the bearer requirement only to controller actions that require authorization and are not
/// anonymous.
/// </summary>
internal class AuthOperationFilter : IOperationFilter
{
    /// <summary>
    /// AllowAnonymous anywhere on the description wins over Authorize on the action or controller.
    /// </summary>
    public void Apply(OpenApiOperation operation, OperationFilterContext ctx)
    {
        // Check if controller action is decorated with AuthorizeAttribute and not AllowAnonymousAttribute. In that case we add Bearer
        if (ctx.ApiDescription.ActionDescriptor is ControllerActionDescriptor controllerActionDescriptor)
        {
            //At operation level
            if (!ctx.ApiDescription.CustomAttributes().Any(a => a is AllowAnonymousAttribute))
            {
                // At action level
                if (ctx.ApiDescription.CustomAttributes().Any(a => a is AuthorizeAttribute) ||
                    // At controller level
                    controllerActionDescriptor.ControllerTypeInfo.GetCustomAttribute<AuthorizeAttribute>() != null)
                {
                    //If needs authentication, we put the Bearer in swagger to add the token
                    operation.Security.Add(new OpenApiSecurityRequirement
                    {
                        {
                            new OpenApiSecurityScheme
                            {
                                // Refers to the scheme by id, so it only resolves if a "Bearer"
                                // definition was added.
                                Reference = new OpenApiReference { Type = ReferenceType.SecurityScheme, Id = "Bearer" }
                            },
                            Array.Empty<string>()
                        }
                    });
                }
            }
        }
    }

}
