/*
 * Declares an HTTP client contract that Refit implements at runtime, with each method mapped to a
 * verb and a relative path. Arguments that are not in the path go into the query string for GET
 * and DELETE. The command objects of POST and PATCH form the request body. Every call except the
 * key login takes a token, which Refit sends as a Bearer Authorization header.
 */
using Refit;

namespace CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

public interface IIosApi
{
    /// <summary>
    /// This is the only call with no token argument, so it can run before any bearer token is held.
    /// </summary>
    [Post("/api/authenticate/login/apiKey")]
    Task<IosAuthenticateResponse> PostAuthenticateKeyAsync(IosAuthenticateKey key,
       CancellationToken cancellationToken = default);

    [Patch("/api/todo/todo")]
    Task<bool> PatchTodoAsync(TodoPatch command, [Authorize("Bearer")] string token,
       CancellationToken cancellationToken = default);

    [Post("/api/todo/todoTime")]
    Task<bool> PostTodoTimeAsync(TodoTimePost command, [Authorize("Bearer")] string token,
       CancellationToken cancellationToken = default);

    [Get("/api/todo/todoTime")]
    Task<List<TodoTimeDto>> GetTodoTimesAsync(string employeeId, string activityId, bool onlyOpenTime, [Authorize("Bearer")] string token,
           CancellationToken cancellationToken = default);

    [Delete("/api/todo/todoTime")]
    Task<bool> DeleteTodoTimeAsync(string activityTimeId, [Authorize("Bearer")] string token,
       CancellationToken cancellationToken = default);

    [Get("/api/customerUser")]
    Task<List<CustomerUserDto>> GetCustomerUserAsync(string customerCode, string userCode,[Authorize("Bearer")] string token,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// All ten filters travel as query parameters, and Refit leaves a null onlyActive out of the
    /// query.
    /// </summary>
    [Get("/api/applicense")]
    Task<List<ApplicenseDto>> GetApplicenseAsync(string licenseId, string projectcode, string modulcode, string customercode, string customerId, string appname, string licthesis, string language, string firmaId, bool? onlyActive, [Authorize("Bearer")] string token,
        CancellationToken cancellationToken = default);

    [Post("/api/appRegisteredDevice")]
    Task<AppRegisteredDeviceResponse?> PostApRegisteredDeviceAsync(AppRegisteredDevicePostCommand command, [Authorize("Bearer")] string token,
       CancellationToken cancellationToken = default);

}
