/*
 * Raised with a fixed message when the current user's UserID is missing.
 */
namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class UserIDNotFoundException : CurrentUserResolverServiceException
{
    public UserIDNotFoundException() : base("UserID not set")
    {
    }
}
