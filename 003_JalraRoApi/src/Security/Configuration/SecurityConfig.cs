namespace JalraRo.Api.Security.Configuration;

/// <summary>
/// The "Security" section: the company, user and language that api key and client secret logins
/// get, the accepted api keys and the client credentials.
/// </summary>
public class SecurityConfig
{
    public string? CompanyId { get; set; }
    public int? MandantId { get; set; }
    public string? UserId { get; set; }
    public string? UserLanguage { get; set; }
    public List<string>? ApiKeys { get; set; }
    public string? ClientId { get; set; }
    public string? ClientSecret { get; set; }
}
