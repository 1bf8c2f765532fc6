/*
 * Describes one additional field definition: its code, description, type, field type with a
 * specification string, and whether a value is mandatory.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
  public class AdditionalfieldDefinitionDto
  {
    public string Id { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
    public AdditionalfieldType Type { get; set; }
    public AdditionalfieldFieldType FieldType { get; set; }
    public string FieldSpecification { get; set; }
    public bool IsMandatory { get; set; }
  }
}
