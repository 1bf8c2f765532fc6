/*
 * A Task<TData> over a function, created unstarted, needing Start.
 */
namespace JalraRo.Api.Models;

public class TaskResult<TData> : Task<TData>
{
    internal TaskResult(Func<TData> function) : base(function)
    {
    }
}
