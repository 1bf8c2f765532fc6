/*
 * Base API result: a required status serialized as its enum name, plus an error list left out of
 * the JSON when null.
 */
using System.Text.Json.Serialization;

namespace JalraRo.Api.Models;

public class BaseResult : IBaseResult
{
    [System.ComponentModel.DataAnnotations.Required]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public Status Status { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<Error>? Errors { get; set; }

    public bool IsSuccess()
    {
        return Status == Status.Success;
    }
}
