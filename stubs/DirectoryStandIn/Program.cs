// Stand-in for the directory's sign-in service (Microsoft Entra ID / Azure AD) that the RxPlusService
// API's directory login (api/authenticate/login/activeDirectory, scheme "AdBearer", validated by
// Microsoft.Identity.Web from the AzureAd settings) trusts. Not a sign-in service: it checks no
// password. Under <instance>/<tenant>/v2.0 it serves the OpenID configuration, under
// <instance>/<tenant>/discovery/v2.0/keys the public key of an RSA key made at start, and at
// <instance>/<tenant>/oauth2/v2.0/token it hands out an access token (version 2.0) signed with that
// key for the e-mail in `username`: audience and scopes from `scope`
// ("api://<AzureAd:ClientId>/access_as_user" gives audience <AzureAd:ClientId>, scope access_as_user).
// Microsoft.Identity.Web's issuer check reads the OpenID configuration over https only (IDX20108), so
// the program's settings name this server's issuer (AzureAd:TokenValidationParameters:ValidIssuer).
// Start: dotnet run --project stubs/DirectoryStandIn -- --urls http://127.0.0.1:5098
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrWhiteSpace(builder.Configuration["urls"]))
{
    builder.WebHost.UseUrls("http://127.0.0.1:5098");
}
var app = builder.Build();

var key = new RsaSecurityKey(RSA.Create(2048)) { KeyId = Guid.NewGuid().ToString("N") };
var credentials = new SigningCredentials(key, SecurityAlgorithms.RsaSha256);

// The issuer is the address the caller reached this server on, as the directory's issuer is its own.
string Issuer(HttpRequest request, string tenant) => $"{request.Scheme}://{request.Host}{request.PathBase}/{tenant}/v2.0";

app.MapGet("/{tenant}/v2.0/.well-known/openid-configuration", (string tenant, HttpRequest request) =>
{
    var issuer = Issuer(request, tenant);
    var root = $"{request.Scheme}://{request.Host}{request.PathBase}/{tenant}";
    return Results.Json(new Dictionary<string, object>
    {
        ["issuer"] = issuer,
        ["token_endpoint"] = $"{root}/oauth2/v2.0/token",
        ["jwks_uri"] = $"{root}/discovery/v2.0/keys",
        ["id_token_signing_alg_values_supported"] = new[] { SecurityAlgorithms.RsaSha256 }
    });
});

app.MapGet("/{tenant}/discovery/v2.0/keys", (string tenant) =>
{
    var jwk = JsonWebKeyConverter.ConvertFromRSASecurityKey(key);
    return Results.Json(new
    {
        keys = new[] { new { kty = jwk.Kty, use = "sig", kid = jwk.Kid, n = jwk.N, e = jwk.E } }
    });
});

// The token of a password grant (form fields username and scope; no password is checked).
app.MapPost("/{tenant}/oauth2/v2.0/token", async (string tenant, HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    string email = form["username"].ToString().Trim();
    var scopes = form["scope"].ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries)
        .Where(q => q.Contains('/'))
        .ToList();
    if (string.IsNullOrWhiteSpace(email) || !email.Contains('@') || scopes.Count == 0)
    {
        return Results.BadRequest(new { error = "invalid_request", error_description = "username (an e-mail) and scope (<application id uri>/<scope>) are needed" });
    }
    var resource = scopes[0][..scopes[0].LastIndexOf('/')];
    var audience = resource.StartsWith("api://", StringComparison.OrdinalIgnoreCase) ? resource["api://".Length..] : resource;
    var localPart = email[..email.IndexOf('@')];
    // The user's ids are derived from the e-mail, so the same e-mail gets the same ids each time.
    var objectId = new Guid(MD5.HashData(System.Text.Encoding.UTF8.GetBytes(email.ToLowerInvariant()))).ToString();
    var now = DateTime.UtcNow;
    var token = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
    {
        Issuer = Issuer(request, tenant),
        Audience = audience,
        IssuedAt = now,
        NotBefore = now,
        Expires = now.AddHours(1),
        SigningCredentials = credentials,
        Claims = new Dictionary<string, object>
        {
            ["ver"] = "2.0",
            ["tid"] = tenant,
            ["oid"] = objectId,
            ["sub"] = objectId,
            ["scp"] = string.Join(' ', scopes.Where(q => q[..q.LastIndexOf('/')] == resource).Select(q => q[(q.LastIndexOf('/') + 1)..])),
            ["name"] = localPart,
            ["preferred_username"] = email,
            // unique_name comes to the program as the name claim, which it reads as the e-mail
            ["unique_name"] = email
        }
    });
    return Results.Json(new Dictionary<string, object>
    {
        ["token_type"] = "Bearer",
        ["scope"] = string.Join(' ', scopes),
        ["expires_in"] = 3600,
        ["access_token"] = token
    });
});

app.Run();
