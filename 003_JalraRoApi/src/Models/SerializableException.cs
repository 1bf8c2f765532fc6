namespace JalraRo.Api.Models;

/// <summary>
/// Class containing exception Stacktrace.
/// </summary>
/// <remarks>Only exceptions which are thrown by backend code can be viewed in the API documentation.</remarks>
public class SerializableException
{
    /// <summary>
    /// The Backend Exception message
    /// </summary>
    /// <remarks>Not all exceptions that are thrown above the API controller are correctly serialized. Use debugging or look at production access logs to get the complete stacktrace.</remarks>
    public string Message { get; set; }

    /// <summary>
    /// Backend exception stacktrace 
    /// </summary>
    /// <remarks>Not all exceptions that are thrown above the API controller are correctly serialized. Use debugging or look at production access logs to get the complete stacktrace.</remarks>
    public string StackTrace { get; set; }
}
