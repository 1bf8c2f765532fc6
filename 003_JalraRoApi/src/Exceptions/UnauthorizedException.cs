namespace JalraRo.Api.Exceptions;

/// <summary>
/// Refused login, reported with status code 401.
/// </summary>
public class UnauthorizedException : CustomException
{
    public UnauthorizedException(string message) : base(401, message)
    {
    }
}
