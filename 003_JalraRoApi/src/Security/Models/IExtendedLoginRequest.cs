namespace JalraRo.Api.Security.Models;
public interface IExtendedLoginRequest
{
    string Code { get; set; }
    string Language { get; set; }
    string LicenseId { get; set; }
}
