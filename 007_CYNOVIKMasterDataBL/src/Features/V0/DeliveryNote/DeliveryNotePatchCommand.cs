/*
 * MediatR request that sends an Id, a DocumentId, a state id and a comment, and is answered with
 * the same DeliveryNoteResponse used by the post command.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote
{
    public class DeliveryNotePatchCommand: IRequest<DeliveryNoteResponse>
    {
        public string Id { get; set; }
        public string DocumentId { get; set; }
        public string DocumentStateId { get; set; }
        public string Comment { get; set; }
    }
}
