/*
 * Adds the Id of an existing additional field to the base definition and value fields.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldPatchBase : AdditionalFieldBase
    {
        public string Id { get; set; }
    }
}
