namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

/// <summary>
/// One allowed value of a field definition; Code is trimmed and Description uses the user's
/// language.
/// </summary>
public class AdditionalfieldDefinitionValueDto
{
    /// <summary>
    /// Id of the value.
    /// </summary>
    public string? Id { get; set; }
    /// <summary>
    /// Id of the definition.
    /// </summary>
    public string? AdditionalfieldDefinitionId { get; set; }
    /// <summary>
    /// Code.
    /// </summary>
    public string? Code { get; set; }
    /// <summary>
    /// Description.
    /// </summary>
    public string? Description { get; set; }
}
