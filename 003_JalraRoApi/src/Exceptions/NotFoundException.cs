namespace JalraRo.Api.Exceptions;

/// <summary>
/// A value that the request should carry is missing, reported with status code 404.
/// </summary>
public class NotFoundException : CustomException
{
    public NotFoundException() : base(404, "Not found")
    {
    }
}
