/*
 * Declares the app, tenant and client secret settings for OAuth application sign-in, all readable
 * and writable.
 */
namespace JalraRo.Exchange;

public interface IOAuthApplicationCredentials
{
    string AppId { get; set; }
    string TenantId { get; set; }
    string ClientSecret { get; set; }
}
