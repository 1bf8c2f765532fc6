/*
 * Wires the API's request pipeline and turns unhandled exceptions into JSON error bodies.
 * UseIMCoreApi adds middleware in a fixed order: request logging, the exception handler from
 * UseErrorReturnHandling, a frame-options header, routing, security only when a login service is
 * registered, localization, optional static file hosting, endpoints, and ReDoc under docs. The
 * exception handler uses IsSameOrSubclass to split CustomException and its subclasses from all
 * other exceptions. Custom exceptions keep their own status code and are logged as information;
 * all others are logged as errors and reported with code 500. ServerError and
 * InnerExceptionMessage are the shapes written as the error body.
 */
using JalraRo.Api.Exceptions;
using JalraRo.Api.Permissions;
using JalraRo.Api.Security;
using JalraRo.Api.Security.Services;
using JalraRo.Api.Versioning;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Serilog;
using Serilog.Context;
using System;
using System.Linq;
using System.Text.Json;

namespace JalraRo.Api
{
    public static class Extensions
    {
        /// <summary>
        /// Logging and the exception handler are added first so they wrap every later step, and
        /// UseRouting has to run before UseEndpoints. Both flags default to false, which means no
        /// stack traces in error bodies and no file hosting.
        /// </summary>
        public static IApplicationBuilder UseIMCoreApi(this IApplicationBuilder builder, bool detailErrorInException = false, bool enableFrontendHosting = false)
        {

            builder.UseSerilogRequestLogging();
            builder.UseErrorReturnHandling(detailErrorInException);
            builder.AddSecurityHeaders();

            builder.UseRouting();

            // Each lookup uses GetService, so an unregistered login service gives null rather than
            // an exception. Registering any one of these seven services is enough to switch on
            // UseIMSecurity.
            var loginService = builder.ApplicationServices.GetService<ILoginService>();
            var extendedLogin = builder.ApplicationServices.GetService<IExtendedLoginService>();
            var shortLoginService = builder.ApplicationServices.GetService<ClientSecretLoginService>();
            var apiLoginService = builder.ApplicationServices.GetService<ApiKeyLoginService>();
            var extendedApiLoginService = builder.ApplicationServices.GetService<IExtendedApiKeyLoginService>();
            var activeDirectoryLoginService = builder.ApplicationServices.GetService<IActiveDirectoryLoginService>();
            var extendedMetaDataLoginService = builder.ApplicationServices.GetService<IExtendedMetaDataLoginService>();

            if (loginService != null || extendedLogin != null || shortLoginService != null || apiLoginService != null || activeDirectoryLoginService != null || extendedApiLoginService != null || extendedMetaDataLoginService != null)
            {
                builder.UseIMSecurity();
            }


            builder.UseRequestLocalization();


            // This is checked once at startup, and the health endpoints below are mapped only when
            // a HealthCheckService is registered.
            bool hasHealthCheck = builder.ApplicationServices.GetService<HealthCheckService>() != null;

            if (enableFrontendHosting)
            {
                // UseDefaultFiles only rewrites a directory request such as / to its default file,
                // so it must come before UseStaticFiles, which serves the file.
                builder.UseDefaultFiles();
                builder.UseStaticFiles();
            }

            builder.UseEndpoints(endpoints =>
            {
                if (hasHealthCheck)
                {
                    endpoints.MapHealthChecks("/health");
                    endpoints.MapHealthChecks("/isalive");
                }

                endpoints.MapControllers();

                if (enableFrontendHosting)
                {
                    // A fallback route has the lowest priority, so any path that no controller
                    // matches, such as a client-side route, gets index.html instead of a 404.
                    endpoints.MapFallbackToFile("/index.html");
                }
            });

            builder.UseReDoc(c =>
            {
                c.RoutePrefix = "docs";
            });

            return builder;
        }

        /// <summary>
        /// Returns true when the type equals the base or derives from it at any depth. IsSubclassOf
        /// alone is false for the type itself, so a plain CustomException needs the equality check.
        /// A subclass of CustomException gives true; ArgumentException gives false.
        /// </summary>
        static bool IsSameOrSubclass(Type potentialBase, Type potentialDescendant)
        {
            return potentialDescendant.IsSubclassOf(potentialBase)
                   || potentialDescendant == potentialBase;
        }

        /// <summary>
        /// Adds X-Frame-Options: SAMEORIGIN to each response. next() sits in finally so the rest of
        /// the pipeline still runs even if appending the header throws.
        /// </summary>
        private static IApplicationBuilder AddSecurityHeaders(this IApplicationBuilder builder)
        {
            // security header
            builder.Use(async (context, next) =>
            {
                try
                {
                    context.Response.Headers.Append("X-Frame-Options", "SAMEORIGIN");
                }
                finally
                {
                    await next();
                }
            });

            return builder;
        }

        /// <summary>
        /// Installs an exception handler whose response body is always JSON. With
        /// detailErrorInException set, CustomException bodies also carry the stack trace and the
        /// inner exception, while other exceptions only gain the inner exception.
        /// </summary>
        public static IApplicationBuilder UseErrorReturnHandling(this IApplicationBuilder builder, bool detailErrorInException = false)
        {
            // extension, to format the return body to json

            builder.UseExceptionHandler(c =>
            {
                c.Run(async context =>
                {
                    // The exception handler middleware stores the caught exception in this feature
                    // before it runs the handler.
                    var exception = context.Features
                        .Get<Microsoft.AspNetCore.Diagnostics.IExceptionHandlerPathFeature>()
                        .Error;


                    ServerError serverError = new ServerError();

                    // For example, a CustomException with StatusCode 404 and message "Not found"
                    // gives status 404 and the body {"Message":"Not found","Code":404}.
                    if (IsSameOrSubclass(typeof(CustomException), exception.GetType()))
                    {
                        serverError = new ServerError()
                        {
                            Message = exception.Message,
                            Code = ((CustomException)exception).StatusCode
                        };

                        if (detailErrorInException)
                        {
                            serverError.StackTrace = exception.StackTrace;

                            if (exception.InnerException != null)
                            {
                                serverError.InnerException = new InnerExceptionMessage()
                                {
                                    Message = exception.InnerException.Message,
                                    StackTrace = exception.InnerException.StackTrace
                                };
                            }
                        }

                        Log.Information(exception.Message);
                        context.Response.StatusCode = ((CustomException)exception).StatusCode;
                    }
                    else
                    {
                        // This branch does not set the response status, so it stays at the 500 the
                        // exception handler middleware sets, and the body also reports Code 500.
                        Log.Error(exception.Message);
                        // unknown error
                        serverError = new ServerError()
                        {
                            Message = exception.Message,
                            Code = 500 // unknown error
                        };

                        if (detailErrorInException && exception.InnerException != null)
                        {
                            serverError.InnerException = new InnerExceptionMessage()
                            {
                                Message = exception.InnerException.Message,
                                StackTrace = exception.InnerException.StackTrace
                            };
                        }
                    }

                    // Serialized with default options, so the MVC JSON settings do not apply here.
                    // A null InnerException or StackTrace is left out because of its JsonIgnore
                    // attribute.
                    var output = JsonSerializer.Serialize(serverError);
                    context.Response.ContentType = "application/json";
                    await context.Response.WriteAsync(output);
                });
            });

            return builder;
        }
    }

    /// <summary>
    /// Holds the message and stack trace of the first inner exception only; deeper inner exceptions
    /// are not included.
    /// </summary>
    class InnerExceptionMessage
    {
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string Message { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string StackTrace { get; set; }
    }

    class ServerError
    {
        public string Message { get; set; }
        /// <summary>
        /// The type is nullable, but both handler branches set it, so the code is always written.
        /// </summary>
        public int? Code { get; set; }

        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public InnerExceptionMessage InnerException { get; set; }

        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string StackTrace { get; set; }
    }
}
