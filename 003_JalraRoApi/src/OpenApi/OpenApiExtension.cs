/*
 * Adds the OpenAPI middleware to the request pipeline: a developer exception page in Development
 * only, then the JSON document and the Swagger UI page that loads it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System.Reflection;

namespace JalraRo.Api.OpenApi;

public static class OpenApiExtension
{
    public static IApplicationBuilder UseOpenApi(this IApplicationBuilder builder)
    {
        if (builder.ApplicationServices.GetRequiredService<IWebHostEnvironment>().IsDevelopment())
            builder.UseDeveloperExceptionPage();
        builder.UseSwagger(options => {
            options.PreSerializeFilters.Add((swagger, httpReq) => {
                if (httpReq.Headers.ContainsKey("X-Forwarded-Host")) {
                    var headerValue = httpReq.Headers["X-Forwarded-Host"].ToString();
                    // Only a forwarded host that contains this fixed fragment replaces the server
                    // list, with the bare header value as the single server URL; any other host
                    // keeps the generated servers.
                    if (headerValue.Contains("tunneling.zallador.eu")) {
                        var url = headerValue ?? "";
                        swagger.Servers = new List<Microsoft.OpenApi.Models.OpenApiServer> { new Microsoft.OpenApi.Models.OpenApiServer { Url = url } };
                    }
                }
            });
        });
        builder.UseSwaggerUI(c =>
        {
            // The path is relative and resolves against the UI page; the entry assembly name
            // labels the document in the UI.
            c.SwaggerEndpoint("v1/swagger.json", Assembly.GetEntryAssembly()?.GetName().Name);
        });
        return builder;
    }
}
