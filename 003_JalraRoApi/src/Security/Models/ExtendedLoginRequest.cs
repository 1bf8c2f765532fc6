using System.ComponentModel.DataAnnotations;

namespace JalraRo.Api.Security.Models;

public class ExtendedLoginRequest : IExtendedLoginRequest
{
    [Required(ErrorMessage = "User Name is required")]
    public string Username { get; set; } = null!;

    /// <summary>
    /// An empty password passes validation here. Only null is rejected.
    /// </summary>
    [Required(ErrorMessage = "Password is required", AllowEmptyStrings = true)]
    public string Password { get; set; } = null!;

    /// <summary>
    /// For a company or master data based application of a specific company,
    /// enter the id of the company here
    /// </summary>
    public string? Code { get; set; }

    public string? Language { get; set; }

    public string? LicenseId { get; set; }

    /// <summary>
    /// Typed as object, so its content is not validated.
    /// </summary>
    public object? MetaData { get; set; }
}
