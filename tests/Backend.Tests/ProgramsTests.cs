using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;

namespace Backend.Tests;

/// <summary>
/// The two programs started as the README says, on a new stand-in database that holds the rows of
/// the README's sqlite3 step: the RxPlusService API logs a user in by name and password and hands
/// out a token; the Core API's api-key login is refused by the licence control of the IOS
/// stand-in (stubs/IosApi).
/// </summary>
public class ProgramsTests
{
    /// <summary>
    /// The README's rows: only the columns the login and settings SQL read, the stand-in adds the
    /// others on first use. BenPasswort is RadixHelper.EncryptPassword("secret").
    /// </summary>
    internal const string Rows = """
        CREATE TABLE BENUTZER (BenID TEXT PRIMARY KEY, BenKode TEXT, BenBezeichnung TEXT, BenPasswort TEXT,
            BenPasswortFehlerAnzahl INTEGER NOT NULL DEFAULT 0, BenInaktiv INTEGER NOT NULL DEFAULT 0, BenApiKey TEXT);
        CREATE TABLE BENUTZERFIRMEN (BenFirmaID TEXT PRIMARY KEY, BenID TEXT, FirmaID TEXT);
        CREATE TABLE FIRMEN (FirmaID TEXT, FirmaInaktiv INTEGER NOT NULL DEFAULT 0, FirmaReihenfolge TEXT);
        CREATE TABLE Apieinstellung (Apieinstid TEXT, Firmaid TEXT, Apieinstkode TEXT);
        CREATE TABLE Apieinstellungenwerte (Apieinstid TEXT, Firmaid TEXT, Apieinstwertkode TEXT, Apieinstwertwert TEXT,
            Apieinstwertgruppierung TEXT, Apieinstwertinaktiv INTEGER NOT NULL DEFAULT 0);
        INSERT INTO FIRMEN (FirmaID, FirmaReihenfolge) VALUES ('001', '1');
        INSERT INTO BENUTZER (BenID, BenKode, BenBezeichnung, BenPasswort)
            VALUES ('00100000000001', 'ANNA', 'Anna Berger', 'E6CAC6E4CAE840404040404040404040404040404040404040');
        INSERT INTO BENUTZER (BenID, BenKode, BenBezeichnung, BenApiKey)
            VALUES ('00100000000002', 'SHOP', 'Web shop', 'KEY-SHOP');
        INSERT INTO BENUTZERFIRMEN VALUES ('00100000000001', '00100000000001', '001'), ('00100000000002', '00100000000002', '001');
        INSERT INTO Apieinstellung VALUES ('00100000000001', '001', 'RXPLUSSERVICE');
        INSERT INTO Apieinstellungenwerte VALUES ('00100000000001', '001', 'AllowMultipleCompletionActivity', 'L1', 'RxPlusService', 0);
        """;

    [Fact]
    public async Task RxPlusService_API_logs_a_user_in_and_returns_a_token()
    {
        Assert.Equal("E6CAC6E4CAE840404040404040404040404040404040404040", RadixHelper.EncryptPassword("secret"));
        using var program = new ProgramsFactory<CYNOVIK.RxPlusService.Api.Startup>(
            CYNOVIK.RxPlusService.Api.Program.CreateHostBuilder, "RXPLUSSERVICE");
        program.Execute(Rows);
        var client = program.CreateClient();

        (await client.GetAsync("version")).EnsureSuccessStatusCode();
        var response = await client.PostAsJsonAsync("api/authenticateApps/login/apps", new { username = "anna", password = "c2VjcmV0" });

        response.EnsureSuccessStatusCode();
        var token = new JwtSecurityTokenHandler().ReadJwtToken((await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("token").GetString());
        Assert.Equal("00100000000001", token.Claims.Single(q => q.Type == "userId").Value);
        Assert.Equal("001", token.Claims.Single(q => q.Type == "firmaId").Value);
        // the HTTP metrics list the login
        Assert.Contains("http_requests_received_total{code=\"200\",method=\"POST\",controller=\"AuthenticateApps\",action=\"AppLogin\"",
            await client.GetStringAsync("metrics"));
        // the settings of Apieinstellungenwerte, loaded at start
        Assert.Equal("true", program.Services.GetRequiredService<IConfiguration>()["ConfigFromRadix-001:RxPlusService:AllowMultipleCompletionActivity"]);

        // the directory login (ActiveDirectoryLoginServiceRadix) finds the user by the directory token's e-mail
        program.Execute("UPDATE BENUTZER SET BenEMail = 'anna.berger@example.com' WHERE BenID = '00100000000001'");
        async Task<LoginResult?> DirectoryLogin(string email)
        {
            using var scope = program.Services.CreateScope();
            scope.ServiceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext =
                new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, email)])) };
            return await scope.ServiceProvider.GetRequiredService<IActiveDirectoryLoginService>().LoginAsync(null, null, null);
        }
        var directoryUser = await DirectoryLogin("anna.berger@example.com");
        Assert.Equal(("00100000000001", "001"), (directoryUser!.Id, directoryUser.Code));
        await Assert.ThrowsAsync<InvalidOperationException>(() => DirectoryLogin("nobody@example.com"));
    }

    [Fact]
    public async Task Core_API_api_key_login_is_refused_by_the_licence_control()
    {
        using var ios = new WebApplicationFactory<IosApi.IosAuthenticateKey>();
        using var program = new ProgramsFactory<CYNOVIK.Core.Api.Radix.Startup>(
            CYNOVIK.Core.Api.Radix.Program.CreateHostBuilder, "CORE",
            builder => builder.ConfigureTestServices(services => services.ConfigureAll<HttpClientFactoryOptions>(options =>
                options.HttpMessageHandlerBuilderActions.Add(handler => handler.PrimaryHandler = ios.Server.CreateHandler()))));
        program.Execute(Rows);
        var client = program.CreateClient();

        (await client.GetAsync("version")).EnsureSuccessStatusCode();
        // no licence id: the IOS stand-in finds no licence; a licence id: it registers the device as inactive
        var withoutLicence = await client.PostAsJsonAsync("api/authenticate/apiKey", new { apiKey = "KEY-SHOP" });
        var withLicence = await client.PostAsJsonAsync("api/authenticate/apiKey", new { apiKey = "KEY-SHOP", licenseId = "LIC00000001" });

        Assert.Equal(HttpStatusCode.Unauthorized, withoutLicence.StatusCode);
        Assert.Equal("License not available", (await withoutLicence.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("Message").GetString());
        Assert.Equal(HttpStatusCode.Unauthorized, withLicence.StatusCode);
        Assert.Equal("License inactive", (await withLicence.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("Message").GetString());
        // the HTTP metrics list the refusals with their status code
        Assert.Contains("http_requests_received_total{code=\"401\",method=\"POST\"", await client.GetStringAsync("metrics"));
        // the endpoint metrics name the route template, not the record id of the path
        client.DefaultRequestHeaders.Authorization = new("Bearer", new JwtSecurityTokenHandler().WriteToken(JalraRo.Api.Security.SecurityUtils.GetToken(
            [new("name", "ANNA"), new("firmaId", "001"), new("code", "001"), new("userId", "00100000000001"), new("language", "de"), new("accessLevel", "0"), new("userGroup", "")])));
        (await client.GetAsync("api/v1/offers/id/1")).EnsureSuccessStatusCode();
        Assert.Contains("endpoint_request_counter{method=\"GET\",action=\"offers_get\",path=\"/api/v1/Offers/id/{id}\"}", await client.GetStringAsync("metrics"));
    }
}
