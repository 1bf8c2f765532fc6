/*
 * Declares a login account, a password and an impersonation flag for password-based sign-in.
 */
namespace JalraRo.Exchange;

public interface IUserPasswordCredentials
{
    string LoginAccount { get; set; }
    string Password { get; set; }
    bool IsImpersonation { get; set; }
}
