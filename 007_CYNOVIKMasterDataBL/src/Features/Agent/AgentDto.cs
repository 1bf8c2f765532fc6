namespace CYNOVIK.MasterData.BL.Features.Agent;

/// <summary>
/// Code is returned trimmed, so it may differ from the stored value by padding.
/// </summary>
public class AgentDto
{
    public string? Id { get; set; }

    /// <summary>
    /// Vertreter
    /// </summary>
    public string? Code { get; set; }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    public string Description { get; set; }
}
