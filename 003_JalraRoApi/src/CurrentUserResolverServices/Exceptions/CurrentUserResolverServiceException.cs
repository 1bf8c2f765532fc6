/*
 * Common base for the resolver errors here; it passes the code 500 and the message to
 * CustomException.
 */
using JalraRo.Api.Exceptions;

namespace JalraRo.Api.CurrentUserResolverServices.Exceptions;

internal class CurrentUserResolverServiceException : CustomException
{
    public CurrentUserResolverServiceException(string message) : base(500, message)
    {
    }
}
