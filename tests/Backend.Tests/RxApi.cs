using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;

namespace Backend.Tests;

/// <summary>
/// The RxPlusService API started as the README says, on a new stand-in database holding the README's
/// rows (ProgramsTests.Rows), with a client that carries the token the program's own login route
/// handed out for ANNA (user 00100000000001 of company 001).
/// </summary>
public sealed class RxApi : IDisposable
{
    public RxApi()
    {
        Program = new ProgramsFactory<CYNOVIK.RxPlusService.Api.Startup>(CYNOVIK.RxPlusService.Api.Program.CreateHostBuilder, "RXPLUSSERVICE");
        Program.Execute(ProgramsTests.Rows);
        Client = Program.CreateClient();
        var response = Client.PostAsJsonAsync("api/authenticateApps/login/apps", new { username = "ANNA", password = "c2VjcmV0" }).GetAwaiter().GetResult();
        var token = response.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<JsonElement>().GetAwaiter().GetResult().GetProperty("token").GetString();
        Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    public ProgramsFactory<CYNOVIK.RxPlusService.Api.Startup> Program { get; }

    public HttpClient Client { get; }

    public void Dispose()
    {
        Client.Dispose();
        Program.Dispose();
    }
}
