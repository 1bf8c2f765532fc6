using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.RxPlusService.BL.Config;
using System.Text.Json;
using System.Threading;

namespace CYNOVIK.RxPlusService.BL.IosApi;

public static class IosApiHelper
{
    /// <summary>
    /// Throws when the response is null or its Token is blank, so the public helpers' catch blocks
    /// treat a missing token like any other failure.
    /// </summary>
    private static async Task<string> GetToken(IIosApi api, string? apiKey, CancellationToken cancellationToken)
    {
        IosAuthenticateResponse? token = await api.PostAuthenticateKeyAsync(new()
        {
            ApiKey = apiKey
        }, cancellationToken);
        if (token != null && !string.IsNullOrWhiteSpace(token.Token))
        {
            return token.Token;
        }    
        throw new InvalidOperationException("Get Token error");
    }
    public static async Task<bool> TodoPatchAsync(IIosApi api, RxPlusServiceConfig config, TodoPatch command, string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        // An empty or whitespace IosApiUrl disables the call: no token request, no protocol entry,
        // and the result is false.
        if (!string.IsNullOrWhiteSpace(config.IosApiUrl))
        {
            try
            {
                string token = await GetToken(api,config.IosApiKey, cancellationToken);
                return await api.PatchTodoAsync(command, token, cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSTodoPatchAsync", "ERROR", $"Error on call PATCH todo {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }
        return false;
    }
    public static async Task<bool> TodoTimeAsync(IIosApi api, RxPlusServiceConfig config, TodoTimePost command, string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {

        if (!string.IsNullOrWhiteSpace(config.IosApiUrl))
        {
            try
            {
                // The command is serialized only for the CALL protocol entry, which is written
                // before the token request, so even calls that fail leave a CALL record.
                string? json = JsonSerializer.Serialize(command);
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSPostTodoTime", "CALL", "call POST TodoTimeAsync: " + json, cancellationToken);
                string token = await GetToken(api, config.IosApiKey, cancellationToken);
                return await api.PostTodoTimeAsync(command, token, cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSPostTodoTime", "ERROR", $"Error on call POST TodoTimeAsync {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }
        return false;
    }
    public static async Task<List<TodoTimeDto>?> GetTodoTimesAsync(IIosApi api, RxPlusServiceConfig config, string? employeeId, string? activityId, bool onlyOpenTime, string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrWhiteSpace(config.IosApiUrl))
        {
            try
            {
                string token = await GetToken(api, config.IosApiKey, cancellationToken);
                return await api.GetTodoTimesAsync(employeeId, activityId, onlyOpenTime, token, cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSPostTodoTime", "ERROR", $"Error on call POST TodoTimeAsync {ex.Message} - {ex.InnerException}", cancellationToken);
                // A failure returns null, just as a disabled API or an API null response does, so
                // a null result alone does not show which case happened.
                return null;
            }
        }
        return null;
    }
}
