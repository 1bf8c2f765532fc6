namespace JalraRo.Api.Exceptions;

/// <summary>
/// Exception with the HTTP status code that UseErrorReturnHandling replies with.
/// </summary>
public class CustomException : Exception
{
    public int StatusCode { get; }

    public CustomException(int statusCode, string message) : base(message)
    {
        StatusCode = statusCode;
    }

    public CustomException(string message) : this(500, message)
    {
    }
}
