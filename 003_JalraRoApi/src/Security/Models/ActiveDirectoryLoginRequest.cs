/*
 * Login body carrying only the optional company code, language and license id.
 */
namespace JalraRo.Api.Security.Models;

public class ActiveDirectoryLoginRequest : IExtendedLoginRequest
{
    public string? Code { get; set; }
    public string? Language { get; set; }
    public string? LicenseId { get; set; }
}
