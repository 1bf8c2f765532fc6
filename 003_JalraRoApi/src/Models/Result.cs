/*
 * Generic result whose data is left out of the JSON when null. It starts as Success; WithError and
 * CausedBy each append an error, switch it to Error and return it for chaining.
 */
using System.Text.Json.Serialization;

namespace JalraRo.Api.Models;

public class Result<TData> : BaseResult, IResult<TData>
{
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public TData? Data { get; set; }

    internal Result()
    {
        Status = Status.Success;
    }


    /// <summary>
    /// Creates the error list on first use.
    /// </summary>
    private void AddError(Error error)
    {
        Errors ??= new List<Error>();

        Errors.Add(error);
        Status = Status.Error;
    }

    public Result<TData> WithError(String message)
    {
        AddError(new Error() { Message = message });
        return this;
    }

    public Result<TData> CausedBy(Exception exception)
    {
        AddError(new Error().SetException(exception));
        return this;
    }
}
