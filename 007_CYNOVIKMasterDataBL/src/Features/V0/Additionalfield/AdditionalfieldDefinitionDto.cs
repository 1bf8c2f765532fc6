/*
 * Holds one additional field definition as plain settable properties: its id, code and
 * description, two enum classifications, a free-text specification, a mandatory flag, and integer
 * decimal and length values.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield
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
        public int FieldDecimal { get; set; }
        public int FieldLength { get; set; }
    }
}
