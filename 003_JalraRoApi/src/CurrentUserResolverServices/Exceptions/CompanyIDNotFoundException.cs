/*
 * Raised with a fixed message when the current user's CompanyID is missing.
 */
namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class CompanyIDNotFoundException : CurrentUserResolverServiceException
{
    public CompanyIDNotFoundException() : base("CompanyID not set")
    {
    }
}
