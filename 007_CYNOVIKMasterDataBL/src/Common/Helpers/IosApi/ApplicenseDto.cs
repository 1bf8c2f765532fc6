namespace CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

/// <summary>
/// One app licence as the IOS API returns it from GET /api/applicense.
/// </summary>
public class ApplicenseDto
{
    /// <summary>
    /// Lizenzid
    /// </summary>
    public string? LicenseId { get; set; }
    /// <summary>
    /// Codes of the companies the licence is valid for
    /// </summary>
    public List<string> Companies { get; set; } = [];
}
