/*
 * Bundles several additional-field patches, each carrying its own Id, under one shared FkId,
 * answered with a string.
 */
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldsPatchCommand : IRequest<string>
    {
        public string FkId { get; set; }

        public List<AdditionalFieldPatchBase> AdditionalFields { get; set; }
    }
}
