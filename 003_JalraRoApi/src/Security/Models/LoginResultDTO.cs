/*
 * Holds a token string and the DateTime at which it expires.
 */
namespace JalraRo.Api.Security.Models;

public class LoginResultDTO
{
    public string token { get; set; }
    public DateTime expiration { get; set; }
}
