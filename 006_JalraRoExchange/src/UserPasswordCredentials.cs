/*
 * Implements the user password credentials interface with plain auto-properties; the impersonation
 * flag defaults to false.
 */
namespace JalraRo.Exchange;

public class UserPasswordCredentials : IUserPasswordCredentials
{
    public bool IsImpersonation { get; set; }
    public string LoginAccount { get; set; }
    public string Password { get; set; }
}
