/*
 * Login request body holding the API key to exchange for a token.
 */
namespace CYNOVIK.RxPlusService.BL.IosApi;

public class IosAuthenticateKey
{
    public string? ApiKey { get; set; }
}
