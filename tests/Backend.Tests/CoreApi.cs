using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Security.Claims;
using JalraRo.Api.Security;

namespace Backend.Tests;

/// <summary>
/// The Core API started as the README says, on a new stand-in database, with a client that carries
/// a bearer token for a user of the database. The api-key login is refused by the licence control
/// (ProgramsTests), so the token is made behind it, by the program's own token code
/// (SecurityUtils.GetToken) with the claims that login would give.
/// </summary>
public sealed class CoreApi : IDisposable
{
    public const string UserId = "00100000000001";
    public const string CompanyId = "001";

    public CoreApi()
    {
        Program = new ProgramsFactory<CYNOVIK.Core.Api.Radix.Startup>(CYNOVIK.Core.Api.Radix.Program.CreateHostBuilder, "CORE");
        Client = Program.CreateClient();
        var token = SecurityUtils.GetToken(
        [
            new Claim("name", "ANNA"),
            new Claim("jti", Guid.NewGuid().ToString()),
            new Claim("firmaId", CompanyId),
            new Claim("code", CompanyId),
            new Claim("userId", UserId),
            new Claim("language", "de"),
            new Claim("accessLevel", "0"),
            new Claim("userGroup", ""),
        ]);
        Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", new JwtSecurityTokenHandler().WriteToken(token));
    }

    public ProgramsFactory<CYNOVIK.Core.Api.Radix.Startup> Program { get; }

    public HttpClient Client { get; }

    public void Dispose()
    {
        Client.Dispose();
        Program.Dispose();
    }
}
