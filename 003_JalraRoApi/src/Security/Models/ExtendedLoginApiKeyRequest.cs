/*
 * API-key login body with an optional company code, language and license id, matching the
 * ExtendedApiKeyLoginService.LoginAsync parameters.
 */
using System.ComponentModel.DataAnnotations;

namespace JalraRo.Api.Security.Models;

public class ExtendedLoginApiKeyRequest  : IExtendedLoginRequest
{
    [Required(ErrorMessage = "ApiKey is required")]
    public string ApiKey { get; set; } = null!;

    public string? Code { get; set; }

    public string? Language { get; set; }

    public string? LicenseId { get; set; }
}
