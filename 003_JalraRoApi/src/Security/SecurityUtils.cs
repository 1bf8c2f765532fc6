/*
 * Creates and signs JWTs with a process-wide HMAC-SHA256 key, the same key AddInternalSecurity
 * uses to validate incoming bearer tokens.
 */
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Claims;
using System.Text;
using System.Net;

namespace JalraRo.Api.Security;

public static class SecurityUtils
{
    private static SymmetricSecurityKey? _authSigningKey;

    private static string GetCurrentPath()
    {
        return Helpers.PathHelper.GetBasePath();
    }

    /// <summary>
    /// The host name and the project name fall back to fixed values on failure, so key generation
    /// does not throw on them.
    /// </summary>
    private static string GetHostnameName()
    {
        try
        {
            return Dns.GetHostName();
        }
        catch
        {
            return "localhost";
        }
    }

    private static string GetProjectName()
    {
        try
        {
            return Assembly.GetEntryAssembly().GetName().Name;
        }
        catch
        {
            return "";
        }
    }

    private static string GenerateKey()
    {
        var obj = GetCurrentPath() + GetHostnameName() + GetProjectName();
        return PasswordHelper.Encrypt(obj);
    }

    internal static SymmetricSecurityKey GetSigningKey()
    {
        // The key is built once and cached, so every token in one process shares it; the SHA-256
        // hash gives 32 bytes, which is a 256-bit HMAC key.
        if (_authSigningKey == null)
        {
            var key = GenerateKey();
            var sha256 = SHA256.Create();
            var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(key));
            _authSigningKey = new SymmetricSecurityKey(hash);
        }

        return _authSigningKey;
    }

    public static JwtSecurityToken GetToken(List<Claim> claims, int expiresMinutes = 720)
    {
        // The default of 720 minutes is 12 hours from local time. No issuer or audience is set,
        // and validation checks neither.
        var expires = DateTime.Now.AddMinutes(expiresMinutes);
        var authClaims = claims;
        var credentials = new SigningCredentials(GetSigningKey(), SecurityAlgorithms.HmacSha256);

        var token = new JwtSecurityToken(claims: authClaims, expires: expires, signingCredentials: credentials);

        return token;
    }
}
