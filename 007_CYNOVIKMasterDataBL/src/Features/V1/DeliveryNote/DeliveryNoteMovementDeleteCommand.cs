/*
 * MediatR request asking to delete a delivery-note movement by Id, answered with a bool.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote
{
    public class DeliveryNoteMovementDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
