/*
 * Login response; its Token becomes the Bearer header value.
 */
namespace CYNOVIK.RxPlusService.BL.IosApi;
public class IosAuthenticateResponse
{
    public string? Token { get; set; }
    public DateTime Expiration { get; set; }
}
