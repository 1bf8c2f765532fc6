/*
 * Carries one additional field value together with its owning record key (FkId) and details of its
 * definition: code, description, field type and field spec.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField;

public class AdditionalFieldDto
{
    public string FkId { get; set; }
    public string Id { get; set; }
    public string DefinitionId { get; set; }
    public string DefinitionCode { get; set; }
    public string DefinitionDescription { get; set; }
    public AdditionalfieldFieldType DefinitionFieldType { get; set; }
    public string DefinitionFieldFieldspec { get; set; }
    public object Value { get; set; }
    public string ValueDescription { get; set; }
}
