using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Resources;
using Refit;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

public static class IosApiHelper
{
    /// <summary>
    /// Posts the API key to the authenticate endpoint and returns the token. It throws
    /// InvalidOperationException when the response is null or the token is blank. Each caller
    /// catches that exception and turns it into its own failure value.
    /// </summary>
    private static async Task<string> GetToken(IIosApi api, string apiKey, CancellationToken cancellationToken)
    {
        var resp = await api.PostAuthenticateKeyAsync(new IosAuthenticateKey { ApiKey = apiKey }, cancellationToken);

        if (resp is not null && !string.IsNullOrWhiteSpace(resp.Token))
        {
            return resp.Token;
        }

        throw new InvalidOperationException("Get Token error");
    }

    public static async Task<bool> TodoPatchAsync(this IIosApi api, string apiUrl, string apiKey, TodoPatch command,
                                            string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrWhiteSpace(apiUrl))
        {
            try
            {
                var token = await GetToken(api, apiKey, cancellationToken);

                return await api.PatchTodoAsync(command, token, cancellationToken);
            }
            catch (Exception ex)
            {
                // Interpolating InnerException writes its ToString() text, or nothing when it is
                // null.
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSTodoPatchAsync", "ERROR", $"Error on call PATCH todo {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }

        return false;
    }

    public static async Task<bool> TodoTimeAsync(this IIosApi api, string apiUrl, string apiKey, TodoTimePost command,
                                                string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrWhiteSpace(apiUrl))
        {
            try
            {
                var serializeCommand = JsonSerializer.Serialize(command);

                // The JSON is written before Until is adjusted below, so the logged Until is the
                // value the caller passed in.
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSPostTodoTime", "CALL", "call POST TodoTimeAsync: " + serializeCommand, cancellationToken);

                // A missing or zero Until is replaced with From + 1, and the caller's command
                // object is changed in place. For example, From = 480 and Until = null sends Until
                // = 481. If From is also missing, Until becomes 1.
                if (command.Until.GetValueOrDefault(0) == 0)
                {
                    command.Until = command.From.GetValueOrDefault(0) + 1;
                }

                var token = await GetToken(api, apiKey, cancellationToken);

                return await api.PostTodoTimeAsync(command, token, cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSPostTodoTime", "ERROR", $"Error on call POST TodoTimeAsync {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }

        return false;
    }

    public static async Task<bool> TodoTimeDeleteAsync(this IIosApi api, string apiUrl, string apiKey, string activityTimeId,
                                                    string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrWhiteSpace(apiUrl))
        {
            try
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSDeleteTodoTime", "CALL", "call Delete TodoTimeAsync - activityTimeId:" + activityTimeId, cancellationToken);

                var token = await GetToken(api, apiKey, cancellationToken);

                return await api.DeleteTodoTimeAsync(activityTimeId, token, cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSDeleteTodoTime", "ERROR", $"Error on call Delete TodoTimeAsync {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the service's list for the employee, optionally narrowed to one activity or to open
    /// times only. It returns null, not an empty list, when apiUrl is blank or a call fails.
    /// </summary>
    public static async Task<List<TodoTimeDto>?> GetTodoTimesAsync(IIosApi api, string apiUrl, string apiKey,
                                                                string employeeId, string? activityId, bool onlyOpenTime,
                                                                string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrWhiteSpace(apiUrl))
        {
            try
            {
                var token = await GetToken(api, apiKey, cancellationToken);

                return await api.GetTodoTimesAsync(employeeId, activityId, onlyOpenTime, token: token, cancellationToken: cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSPostTodoTime", "ERROR", $"Error on call GET TodoTimesAsync {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }

        return null;
    }

    /// <summary>
    /// Here the apiToken argument is the key posted to the authenticate endpoint. A blank apiUrl or
    /// any failure yields an empty list.
    /// </summary>
    public static async Task<List<CustomerUserDto>> GetCustomerUser(IIosApi api, string apiUrl, string apiToken,
                                                                    string customerCode, string customerUser,
                                                                    string companyId, string userId, ProtokollContext protokollContext, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrWhiteSpace(apiUrl))
        {
            try
            {
                var token = await GetToken(api, apiToken, cancellationToken);
                return await api.GetCustomerUserAsync(customerCode, customerUser, token, cancellationToken);
            }
            catch (Exception ex)
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "IOSGetCustomerUser", "ERROR", $"Error on call GET CustomerUser {ex.Message} - {ex.InnerException}", cancellationToken);
            }
        }

        return [];
    }

    /// <summary>
    /// Queries active licences for a project and module, passing companyId as firmaId and leaving
    /// the other filters null. Any exception yields an empty list and is not logged.
    /// </summary>
    public static async Task<List<ApplicenseDto>> GetApplicense(IIosApi api, string apiToken, string companyId, string userId,
                                                                 string language, string projectCode, string modulCode, CancellationToken cancellationToken = default)
    {
        try
        {
            var token = await GetToken(api, apiToken, cancellationToken);
            return await api.GetApplicenseAsync(licenseId: null, projectcode: projectCode, modulcode: modulCode, customercode: null, customerId: null, appname: null, licthesis: null, language: language, firmaId: companyId ,onlyActive: true, token: token, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            return [];
        }
    }
    /// <summary>
    /// Builds the registration command from the arguments and posts it. The command's Projectcode,
    /// Modulcode, Info, IsActive and Lastlogin stay unset.
    /// </summary>
    public static async Task<AppRegisteredDeviceResponse> PostAppRegisteredDevice(IIosApi api, string apiToken, string companyId, string userId,
                                                                 string language, string licenceId, string user, string deviceId, string deviceName, string appVersion , CancellationToken cancellationToken = default)
    {

        var appRegisteredDeviceCommand = new AppRegisteredDevicePostCommand
        {
            LicenseId = licenceId,
            DeviceId = deviceId,
            Language = language,
            User = user,
            DeviceName = deviceName,
            AppVersion = appVersion,
            OsVersion = RuntimeInformation.OSDescription

        };

        try
        {
            var token = await GetToken(api, apiToken, cancellationToken);
            return await api.PostApRegisteredDeviceAsync(appRegisteredDeviceCommand, token, cancellationToken);
        }
        catch (Exception ex)
        {

            // Any failure from the token request or the post is reported to the caller as null.
            return null;
        }
    }
}

/// <summary>
/// Body posted by GetToken to obtain a token.
/// </summary>
public class IosAuthenticateKey
{
    public string ApiKey { get; set; }
}

/// <summary>
/// GetToken reads only Token; Expiration is not consulted, so every helper call authenticates
/// again.
/// </summary>
public class IosAuthenticateResponse
{
    public string Token { get; set; }

    public DateTime Expiration { get; set; }
}

public class TodoPatch
{
    public string? ActivityId { get; set; }
    public string? CustomerNote { get; set; }
    public string? CustomerNoteIt { get; set; }
    public string? CustomerNoteEn { get; set; }
    public string? TechnicalDescription { get; set; }
    public bool? Conclude { get; set; }
}

public class TodoTimePost
{
    public string? ActivityTimeId { get; set; }
    public string? ActivityId { get; set; }
    public string? EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public long? From { get; set; }
    public long? Until { get; set; }
}

public class TodoTimeDelete
{
    public string? ActivityTimeId { get; set; }
}

/// <summary>
/// Item type of the list returned by GetTodoTimesAsync.
/// </summary>
public class TodoTimeDto
{
    public string? Id { get; set; }
    public string? ActivityTimeId { get; set; }
    public DateTime? Date { get; set; }
    public long? From { get; set; }
    public long? Until { get; set; }
}

/// <summary>
/// Item type of the list returned by GetCustomerUser.
/// </summary>
public class CustomerUserDto
{
    public string? Projectcode { get; set; }
    public string? Customercode { get; set; }
    public string? CustomerIdRadix { get; set; }
    public string? AddressIdRadix { get; set; }
    public string? Usercode { get; set; }
    public string? Username { get; set; }
    public string? Email { get; set; }
    public string? Language { get; set; }
    public DateTime? UserSince { get; set; }
    public DateTime? UserLastLogin { get; set; }
    public bool? NotSpecified { get; set; }
    public DateTime? ConfirmDate { get; set; }
    public bool? DataConfirmed { get; set; }
}

/// <summary>
/// Command sent by PostAppRegisteredDevice. That helper fills LicenseId, DeviceId, Language, User,
/// DeviceName, AppVersion and OsVersion.
/// </summary>
public class AppRegisteredDevicePostCommand
{
    public string LicenseId { get; set; }
    /// <summary>
    /// Projectcode (required if no LicenseId specified)
    /// </summary>
    public string? Projectcode { get; set; }
    /// <summary>
    /// Modulcode (required if no LicenseId specified)
    /// </summary>
    public string? Modulcode { get; set; }
    /// <summary>
    /// DeviceID (required)
    /// </summary>
    public string DeviceId { get; set; }
    /// <summary>
    /// DeviceName
    /// </summary>
    public string? DeviceName { get; set; }
    /// <summary>
    /// AppVersion
    /// </summary>
    public string? AppVersion { get; set; }
    /// <summary>
    /// OsVersion
    /// </summary>
    public string? OsVersion { get; set; }
    /// <summary>
    /// Usercode
    /// </summary>
    public string? User { get; set; }
    /// <summary>
    /// Additional info in external format, if specified Activetates and Lastlogin are ignored
    /// </summary>
    public string? Info { get; set; }
    /// <summary>
    /// Language
    /// </summary>
    public string? Language { get; set; }
    /// <summary>
    ///  Set Activtestate = True/False
    /// </summary>
    public bool? IsActive { get; set; }
    /// <summary>
    /// Set lastlogin
    /// </summary>
    public DateTime? Lastlogin { get; set; }

}

/// <summary>
/// Response returned by PostAppRegisteredDevice, or null there when the call fails.
/// </summary>
public class AppRegisteredDeviceResponse
{
    /// <summary>
    /// Lizenzid
    /// </summary>
    public string LicenseId { get; set; }
    /// <summary>
    /// Devices State
    /// </summary>
    public DeviceState State { get; set; }
    /// <summary>
    /// WebServiceURl to use for further service calls (Hosturl + basepath)
    /// </summary>
    public string? WebserviceUrl { get; set; }
    /// <summary>
    /// Number of already registred Devices for licence:
    /// </summary>
    public long? Devicecount { get; set; }
    /// <summary>
    /// Number of existing entries in AppRegisteredDevices for this License (regardless of state)
    /// </summary>
    public long? Recordcount { get; set; }
    /// <summary>
    ///  Type of ERP  System:<br />
    ///  0 = OTHER<br />
    ///  1 = RADIX<br />
    ///  2 = IamOFFice<br />
    ///  3 = MAX<br />
    /// </summary>
    public ERPType? Erp { get; set; }
    /// <summary>
    /// Code of the Company in backend system (might prefixed by appcode)
    /// </summary>
    public string Code { get; set; }
    /// <summary>
    /// Code of the Company in backend system (only basecode, without prefix)
    /// </summary>
    public string? CodeKz { get; set; }
    /// <summary>
    /// Codelist (Comma delimitered)
    /// </summary>
    public List<string>? Codes { get; set; }
    /// <summary>
    /// External customer code
    /// </summary>
    public string? CustomerCode { get; set; }
    /// <summary>
    /// External customer id
    /// </summary>
    public string? CustomerId { get; set; }
    /// <summary>
    ///  Type of ERP sytem LoginType for company System:<br />
    ///  0 = Usercode<br />
    ///  1 = Email<br />
    /// </summary>
    public LoginType? LoginType { get; set; }
    /// <summary>
    /// Expiration timestamp for subscription Licence
    /// </summary>
    public DateTime? Expiration { get; set; }

}

/// <summary>
/// Filter set for licence queries. GetApplicense passes the same filters as separate named
/// arguments.
/// </summary>
public class ApplicenseQuery
{
    /// <summary>
    /// LicenceId - Optional, if not passed, all licences will be returned
    /// </summary>
    public string? LicenseId { get; set; }
    /// <summary>
    /// Projectcode
    /// </summary>
    public string? Projectcode { get; set; }
    /// <summary>
    /// Modulcode
    /// </summary>
    public string? Modulcode { get; set; }
    /// <summary>
    /// Customercode (from MasterdataApplicenses.Lickundid and Machinecode when available)
    /// </summary>
    public string? Customercode { get; set; }
    /// <summary>
    /// Customercode from MasterdataApplicenses.Machinecode
    /// </summary>
    public string? CustomerId { get; set; }
    /// <summary>
    /// Appname
    /// </summary>
    public string? Appname { get; set; }
    /// <summary>
    /// Lizenzedition
    /// </summary>
    public string? Licthesis { get; set; }
    /// <summary>
    /// Language Code (de,it,en)
    /// </summary>
    public string? Language { get; set; }
    /// <summary>
    /// Id of parent company
    /// </summary>
    public string? FirmaId { get; set; }
    /// <summary>
    /// Return only licences, which are by date validated and not blocked
    /// </summary>
    public bool? OnlyActive { get; set; }

}
