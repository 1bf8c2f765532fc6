/*
 * Hosts a web app on the test server with API key security, a token-based user resolver and
 * OpenAPI, then checks one login round trip end to end. A POST to the API key route returns a
 * token. A protected route answers 401 without that token and, with it sent as bearer, returns six
 * values the resolver reads. The same run checks that the Swagger document leaves out the login
 * routes and that the console logs at Warning level.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using JalraRo.Api.Claims;
using JalraRo.Api.Logging;
using JalraRo.Api.Security;
using JalraRo.Api.Security.Models;
using JalraRo.Api.Security.Services;
using JalraRo.Api.Swagger;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog.Events;

namespace Backend.Tests;

public class JalraRoApiTests
{
    /// <summary>
    /// Logs in through api/authenticate/apiKey (ExtendedApiKeyLoginService over the "Security"
    /// section, token made by SecurityUtils), then sends the token as bearer to a route that
    /// answers with what TokenCurrentUserResolverService reads from it.
    /// </summary>
    [Fact]
    public async Task ApiKeyLoginToken_CarriesTheClaimsTokenCurrentUserResolverServiceReads()
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseTestServer();
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["Security:ApiKeys:0"] = "test-api-key",
            ["Security:CompanyId"] = "01",
            ["Security:UserId"] = "USER0000001",
            ["Security:UserLanguage"] = "it"
        });
        // The login controllers live in the assembly of AuthenticateExtendedApiKeyController,
        // which is added so that their routes get mapped.
        builder.Services.AddControllers().AddApplicationPart(typeof(AuthenticateExtendedApiKeyController).Assembly);
        builder.Services.AddIMExtendedApiKeySecurity<ExtendedApiKeyLoginService>(builder.Configuration);
        builder.Services.AddUserResolver<TokenCurrentUserResolverService>();
        builder.Services.AddEndpointsApiExplorer();
        builder.Services.AddIMOpenApis(isSecurity: false, entryPoint: null!);
        Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Development"); // no Loki, as ProgramsFactory
        builder.Host.ConfigureLogging(options => options.DefaultLogging(console => console.RestrictedToMinimumLevel(LogEventLevel.Warning)));

        await using var app = builder.Build();
        app.UseRouting();
        app.UseIMSecurity();
        app.MapControllers();
        app.UseSwagger();
        app.MapGet("/test/{id:int}", (int id) => id); // listed before the login routes, not a document path key
        // Returns company, user, language, access level, group and license as strings.
        // RequireAuthorization makes the bearer token mandatory.
        app.MapGet("/test/currentUser", (ICurrentUserResolverService user) => new[]
        {
            user.GetCompanyID(), user.GetUserID(), user.GetUserLanguage().ToString(),
            user.GetAccessLevel().ToString(), user.GetUserGroup(), user.GetLicenseId()
        }).RequireAuthorization();
        await app.StartAsync();
        var client = app.GetTestClient();

        // The license id is sent with the login and must come back out of the token.
        var login = await client.PostAsJsonAsync("/api/authenticate/apiKey",
            new ExtendedLoginApiKeyRequest { ApiKey = "test-api-key", LicenseId = "LIC-0001" });
        Assert.Equal(StatusCodes.Status200OK, (int)login.StatusCode);
        var token = (await login.Content.ReadFromJsonAsync<LoginResultDTO>())!.token;

        // No Authorization header is set yet, so the protected route refuses with 401.
        Assert.Equal(StatusCodes.Status401Unauthorized, (int)(await client.GetAsync("/test/currentUser")).StatusCode);

        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        var read = await client.GetFromJsonAsync<string[]>("/test/currentUser");
        // Company, user and language come from the Security section, and "it" reads back as
        // Italian. Access level 0 and an empty group follow, then the license from the login
        // request.
        Assert.Equal(new[] { "01", "USER0000001", nameof(UserLanguage.Italian), "0", "", "LIC-0001" }, read);

        // without security the login routes leave the document, also after a route with a constraint
        Assert.DoesNotContain("/api/authenticate/login", await client.GetStringAsync("/swagger/v1/swagger.json"));
        // the console takes the level asked for: Warning, not Information
        var console = Console.Out;
        // Console.Out is swapped only around the two log calls and restored before the asserts, so
        // later output goes to the real console.
        using var written = new StringWriter();
        Console.SetOut(written);
        var logger = app.Services.GetRequiredService<ILogger<JalraRoApiTests>>();
        logger.LogInformation("console-info-line");
        logger.LogWarning("console-warning-line");
        Console.SetOut(console);
        Assert.Contains("console-warning-line", written.ToString());
        Assert.DoesNotContain("console-info-line", written.ToString());
    }
}
