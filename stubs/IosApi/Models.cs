// The bodies that the IOS server's routes take and give, as the IIosApi Refit contracts send and
// read them (JSON, camel case).
namespace IosApi;

public class IosAuthenticateKey
{
    public string? ApiKey { get; set; }
}

public class IosAuthenticateResponse
{
    public string? Token { get; set; }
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

/// <summary>
/// A booked time entry (AKTZEITEN): Id and ActivityTimeId are its AktZeitID; From and Until, in
/// minutes, of its open period, else its last (Until null while open).
/// </summary>
public class TodoTimeDto
{
    public string Id { get; set; } = "";
    public string? ActivityTimeId { get; set; }
    public string? ActivityId { get; set; }
    public string? EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public long? From { get; set; }
    public long? Until { get; set; }
}

public class ApplicenseDto
{
    public string? LicenseId { get; set; }
    public List<string> Companies { get; set; } = [];
}

public class AppRegisteredDevicePostCommand
{
    public string? LicenseId { get; set; }
    public string? DeviceId { get; set; }
}

public enum DeviceState
{
    None = 0,
    Enable = 1,
    Inactive = 2,
}

public class AppRegisteredDeviceResponse
{
    public string? LicenseId { get; set; }
    public DeviceState State { get; set; }
}
