/*
 * MediatR request that carries the Id of a purchase delivery note to delete and is answered with a
 * bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseDeliveryNote;

public class PurchaseDeliveryNoteDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
