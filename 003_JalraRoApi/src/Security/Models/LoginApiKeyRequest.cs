/*
 * Login body holding only a required API key.
 */
using System.ComponentModel.DataAnnotations;

namespace JalraRo.Api.Security.Models;

public class LoginApiKeyRequest
{
    [Required(ErrorMessage = "ApiKey is required")]
    public string ApiKey { get; set; } = null!;
}
