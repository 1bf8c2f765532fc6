/*
 * Raised when a claim key is missing; this is a separate type from the framework's
 * KeyNotFoundException.
 */
namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class KeyNotFoundException : CurrentUserResolverServiceException
{
    public KeyNotFoundException() : base("Claim key not found")
    {
    }
}
