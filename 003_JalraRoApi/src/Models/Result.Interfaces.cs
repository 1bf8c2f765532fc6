using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace JalraRo.Api.Models;


public interface IBaseResult
{
    bool IsSuccess();
    /// <summary>
    /// Status is serialized as its enum name, not its number.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public Status Status { get; set; }

    public List<Error> Errors { get; set; }

}
public interface IResult<TData> : IBaseResult
{
    /// <summary>
    /// Data is left out of the JSON when null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public TData Data { get; set; }

   
}
