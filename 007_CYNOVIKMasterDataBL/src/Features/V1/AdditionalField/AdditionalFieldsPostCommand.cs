/*
 * Posts a list of new additional fields under one shared FkId, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldsPostCommand : IRequest<bool>
    {
        public string FkId { get; set; }

        public List<AdditionalFieldBase> AdditionalFields { get; set; }
    }
}
