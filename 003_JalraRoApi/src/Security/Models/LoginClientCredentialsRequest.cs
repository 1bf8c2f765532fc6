/*
 * Client-credentials login body whose required id and secret match the
 * ClientSecretLoginService.LoginAsync parameters.
 */
using System.ComponentModel.DataAnnotations;

namespace JalraRo.Api.Security.Models;

public class LoginClientCredentialsRequest
{
    [Required(ErrorMessage = "ClientId is required")]
    public string ClientId { get; set; } = null!;

    [Required(ErrorMessage = "ClientSecret is required")]
    public string ClientSecret { get; set; } = null!;
}
