/*
 * MediatR request to patch the movement with this Id, using the shared base fields.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteMovementPatchCommand : DeliveryNoteMovementBaseCommand, IRequest<DeliveryNoteMovementResponse>
{
    public string Id { get; set; }
}
