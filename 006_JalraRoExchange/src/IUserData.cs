namespace JalraRo.Exchange;

/// <summary>
/// Contract for the data a connection is made with: the account and its password, the mailbox
/// address, an optional fixed EWS URL (null means autodiscovery) and whether the account
/// impersonates the mailbox.
/// </summary>
public interface IUserData
{
    string LoginAccount { get; set; }
    string Password { get; set; }
    string AutodiscoverUrl { get; set; }
    string EmailAddress { get; set; }
    bool IsImpersonation { get; set; }
}
