/*
 * Fluent holder for an expiry in minutes, 60 by default; Expires sets it and returns the same
 * instance for chaining.
 */
namespace JalraRo.Api.Security;

public class SecurityOptions
{
    private int ExpiresMinutes { get; set; }

    internal SecurityOptions()
    {
        ExpiresMinutes = 60;
    }

    public SecurityOptions Expires(int minutes)
    {
        ExpiresMinutes = minutes;
        return this;
    }

    public int GetExpiresMinutes()
    {
        return ExpiresMinutes;
    }
}
