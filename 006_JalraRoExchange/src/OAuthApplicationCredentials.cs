/*
 * Implements the OAuth application credentials interface with plain auto-properties that store
 * values unchecked.
 */
namespace JalraRo.Exchange;

public class OAuthApplicationCredentials : IOAuthApplicationCredentials
{
    public string AppId { get; set; }
    public string TenantId { get; set; }
    public string ClientSecret { get; set; }
}
