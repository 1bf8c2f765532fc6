/*
 * A request to create one additional field under FkId, answered with a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldPostCommand : AdditionalFieldBase, IRequest<string>
    {
        public string FkId { get; set; }
    }
}
