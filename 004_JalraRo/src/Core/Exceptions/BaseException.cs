namespace JalraRo.Core.Exceptions;

/// <summary>
/// Wraps an unexpected exception so callers can tell it from one already handled: a BaseException
/// is rethrown as it is, anything else is wrapped once with its message kept.
/// </summary>
public class BaseException : Exception
{
    public BaseException(Exception innerException) : base(innerException.Message, innerException)
    {
    }
}
