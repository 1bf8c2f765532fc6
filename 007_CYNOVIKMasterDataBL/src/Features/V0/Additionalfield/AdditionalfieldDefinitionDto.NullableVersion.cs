/*
 * Carries one additional-field definition as returned by AdditionalfieldDefinitionQueryHandler,
 * with Type and FieldType cast from the stored integer columns.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldDefinitionDto
{
    public string? Id { get; set; }
    public string? Code { get; set; }
    public AdditionalfieldType Type { get; set; }
    public AdditionalfieldFieldType FieldType { get; set; }
    public string? FieldSpecification { get; set; }
    /// <summary>
    /// Holds whichever of the three stored descriptions the handler picks for the current user's
    /// language.
    /// </summary>
    public string? Description { get; set; }
    /// <summary>
    /// Mandatory flag.
    /// </summary>
    public bool IsMandatory { get; set; }
    /// <summary>
    /// FieldDecimal.
    /// </summary>
    public int FieldDecimal { get; set; }
    /// <summary>
    /// FieldLength.
    /// </summary>
    public int FieldLength { get; set; }
}
