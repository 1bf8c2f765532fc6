/*
 * Raised with a fixed message when the current user's access level is missing.
 */
namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class AccessLevelNotFoundException : CurrentUserResolverServiceException
{
    public AccessLevelNotFoundException() : base("AccessLevel not set")
    {
    }
}
