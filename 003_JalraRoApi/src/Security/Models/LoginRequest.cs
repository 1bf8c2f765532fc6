/*
 * Plain username and password login body; unlike AppLoginRequest, an empty password string fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace JalraRo.Api.Security.Models;

public class LoginRequest
{
    [Required(ErrorMessage = "User Name is required")]
    public string Username { get; set; } = null!;

    [Required(ErrorMessage = "Password is required")]
    public string Password { get; set; } = null!;
}
