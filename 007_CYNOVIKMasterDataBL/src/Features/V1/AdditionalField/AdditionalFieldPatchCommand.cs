/*
 * A request to patch one additional field, found by its Id, under FkId, answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldPatchCommand : AdditionalFieldPatchBase, IRequest<string>
    { 
        public string FkId { get; set; }
    }
}
