/*
 * MediatR request that carries only a DocumentId and expects a bool reply from its handler.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote
{
    public class DeliveryNoteDissolvePatchCommand: IRequest<bool>
    {
        public string DocumentId { get; set; }
    }
}
