/*
 * Shared shape of an additional field: a definition id and code plus an untyped, nullable value.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldBase
    {
        public string DefinitionId { get; set; }

        public string DefinitionCode { get; set; }

        public object? Value { get; set; }
    }
}
