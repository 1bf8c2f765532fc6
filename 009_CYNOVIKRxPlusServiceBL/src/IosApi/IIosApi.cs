using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Refit;

namespace CYNOVIK.RxPlusService.BL.IosApi;

public interface IIosApi
{
    [Post("/api/authenticate/login/apiKey")]
    Task<IosAuthenticateResponse> PostAuthenticateKeyAsync(
     IosAuthenticateKey key,
     CancellationToken cancellationToken = default
    );
    [Patch("/api/todo/todo")]
    Task<bool> PatchTodoAsync(
         TodoPatch command,
         [Authorize("Bearer")] string token,
         CancellationToken cancellationToken = default
        );
    [Post("/api/todo/todoTime")]
    Task<bool> PostTodoTimeAsync(
         TodoTimePost command,
         [Authorize("Bearer")] string token,
         CancellationToken cancellationToken = default
        );
    /// <summary>
    /// employeeId, activityId and onlyOpenTime are not in the route, so Refit sends them as query
    /// parameters.
    /// </summary>
    [Get("/api/todo/todoTime")]
    Task<List<TodoTimeDto>?> GetTodoTimesAsync(
         string? employeeId,
         string? activityId,
         bool onlyOpenTime,
         [Authorize("Bearer")] string token,
         CancellationToken cancellationToken = default
        );
}
