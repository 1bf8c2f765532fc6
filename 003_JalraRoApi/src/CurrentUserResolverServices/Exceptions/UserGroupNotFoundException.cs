/*
 * Raised with a fixed message when the current user's UserGroup is missing.
 */
namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class UserGroupNotFoundException : CurrentUserResolverServiceException
{
    public UserGroupNotFoundException() : base("UserGroup not set") {}
}
