/*
 * Raised with a fixed message when the current user's LicenseId is missing.
 */
namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class LicenseIdNotFoundException : CurrentUserResolverServiceException
{
    public LicenseIdNotFoundException() : base("LicenseId not set") {}
}
