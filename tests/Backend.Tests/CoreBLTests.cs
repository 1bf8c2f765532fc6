using System.Net;
using System.Text;
using CYNOVIK.Core.BL.Radix.Features.Login;
using CYNOVIK.MasterData.BL.Common.Helpers.IosApi;
using CYNOVIK.MasterData.BL.Features.V0.Login;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace Backend.Tests;

/// <summary>
/// Core API login (CoreLoginService): a user found by api key in the database still gets no login
/// while the IOS licence server (reached through the project's IIosApi client) refuses.
/// </summary>
public class CoreBLTests
{
    [Theory]
    // no licence id from the client: the licence server finds no licence for the company
    [InlineData(null, "License not available", "GET /api/applicense")]
    // licence id from the client: the licence server registers the device as inactive
    [InlineData("LIC00000001", "License inactive", "POST /api/appRegisteredDevice")]
    public async Task CoreLogin_is_refused_when_the_licence_server_refuses(string? licenseId, string message, string licenceCall)
    {
        // An in-memory SQLite database lives only while this connection stays open. The open
        // connection is handed to UseSqlite so every context sees the schema created here. Foreign
        // keys are off so rows can be inserted without their related tables.
        using var connection = new SqliteConnection("Data Source=:memory:;Foreign Keys=False");
        connection.Open();
        using (var command = connection.CreateCommand())
        {
            command.CommandText = """
                CREATE TABLE Benutzer (Benid TEXT, Bengrpid TEXT, Benkode TEXT, Benkodealias TEXT, Benbezeichnung TEXT, Sprid TEXT,
                    Bendatumvon TEXT, Bendatumbis TEXT, Bengesperrt TEXT, Beninaktiv INTEGER, Benemail TEXT, Benpasswort TEXT,
                    Benpasswortfehleranzahl INTEGER, Benapikey TEXT, Benloginzeit TEXT);
                CREATE TABLE Benutzerfirmen (Benid TEXT, Firmaid TEXT);
                CREATE TABLE Benutzergruppenfirmen (Bengrpid TEXT, Firmaid TEXT);
                CREATE TABLE Firmen (Firmaid TEXT, Firmainaktiv INTEGER, Firmareihenfolge INTEGER);
                INSERT INTO Benutzer (Benid, Bengrpid, Benkode, Benbezeichnung, Sprid, Beninaktiv, Benemail, Benpasswortfehleranzahl, Benapikey)
                    VALUES ('BEN00000000001', 'BGR00000000001', 'ANNA', 'Anna Api', 'EN ', 0, 'anna@example.org', 0, 'KEY-ANNA');
                INSERT INTO Benutzerfirmen VALUES ('BEN00000000001', '01');
                INSERT INTO Firmen VALUES ('01', 0, 1);
                """;
            command.ExecuteNonQuery();
        }

        var licenceServer = new RefusingLicenceServer();
        var services = new ServiceCollection();
        services.AddOptions();
        services.AddDbContext<UserContext>(o => o.UseSqlite(connection));
        services.AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<LoginQuery>());
        services.AddRefitClient<IIosApi>()
            .ConfigureHttpClient(c => c.BaseAddress = new Uri("http://ios.test/ios.api"))
            .ConfigurePrimaryHttpMessageHandler(() => licenceServer);
        services.AddTransient<CoreLoginService>();
        using var provider = services.BuildServiceProvider();
        // The DbContext is registered as scoped, so the service is resolved inside a scope that
        // disposes it.
        using var scope = provider.CreateScope();
        var loginService = scope.ServiceProvider.GetRequiredService<CoreLoginService>();

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => loginService.LoginAsync("KEY-ANNA", null, "en", licenseId));

        Assert.Equal(message, error.Message);
        // Contains compares whole entries, which shows which licence call the login reached before
        // refusing.
        Assert.Contains(licenceCall, licenceServer.Calls);
    }

    /// <summary>
    /// Answers like the IOS stand-in (stubs/IosApi): a token for the api key, no licence in the
    /// licence list, every registered device inactive.
    /// </summary>
    private sealed class RefusingLicenceServer : HttpMessageHandler
    {
        public List<string> Calls { get; } = new();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var path = request.RequestUri!.AbsolutePath;
            // AbsolutePath keeps the base address prefix, so the path is cut from "/api/" onward:
            // "/ios.api/api/applicense" is logged as "GET /api/applicense". A path without "/api/"
            // makes IndexOf return -1 and Substring throw.
            Calls.Add(request.Method + " " + path.Substring(path.IndexOf("/api/", StringComparison.Ordinal)));
            if (path.EndsWith("/api/authenticate/login/apiKey", StringComparison.Ordinal))
            {
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
                {
                    Content = new StringContent("""{"token":"TOKEN","expiration":"2030-01-01T00:00:00"}""", Encoding.UTF8, "application/json")
                });
            }
            // Every path other than the key login and the licence list gets the same device
            // object. The second case relies on this answer being read as an inactive device.
            var json = path.EndsWith("/api/applicense", StringComparison.Ordinal) ? "[]" : """{"licenseId":"LIC00000001","state":2}""";
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(json, Encoding.UTF8, "application/json")
            });
        }
    }
}
