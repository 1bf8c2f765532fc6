using Microsoft.AspNetCore.Builder;
using System.Reflection;

namespace JalraRo.Api.OpenApi;

public static class OpenApiExtension
{
    public static IApplicationBuilder UseOpenApi(this IApplicationBuilder builder)
    {
        builder.UseDeveloperExceptionPage();
        builder.UseSwagger(options => {
            options.PreSerializeFilters.Add((swagger, httpReq) => {
                if (httpReq.Headers.ContainsKey("X-Forwarded-Host")) {
                    var headerValue = httpReq.Headers["X-Forwarded-Host"].ToString();
                    if (headerValue.Contains("tunneling.zallador.eu")) {
                        var url = headerValue ?? "";
                        swagger.Servers = new List<Microsoft.OpenApi.Models.OpenApiServer> { new Microsoft.OpenApi.Models.OpenApiServer { Url = url } };
                    }
                }
            });
        });
        builder.UseSwaggerUI(c =>
        {
            c.SwaggerEndpoint("v1/swagger.json", Assembly.GetEntryAssembly()?.GetName().Name);
        });
        return builder;
    }
}
