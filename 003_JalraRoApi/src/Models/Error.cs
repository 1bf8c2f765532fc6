using System.Text.Json.Serialization;

namespace JalraRo.Api.Models;

/// <summary>
/// Class containing information about Error occurred during results.
/// </summary>
public class Error
{
    /// <summary>
    /// Error message to be viewed by the client
    /// </summary>
    public String Message { get; set; }

    /// <summary>
    /// Exception to be viewed by the developers only.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public SerializableException Exception { get; set; }

    /// <summary>
    /// Error type  
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public ErrorType Type { get; set; }

    /// <summary>
    /// Copies only the message and stack trace so the error can be serialised; a null exception
    /// leaves the error unchanged.
    /// </summary>
    public Error SetException(Exception exception)
    {
        if (exception == null)
        {
            return this;
        }

        Exception = new SerializableException()
        {
            Message = exception.Message,
            StackTrace = exception.StackTrace
        };
        return this;
    }
}
