/*
 * MediatR request carrying an optional DocumentId, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteDissolvePatchCommand : IRequest<bool>
{
    public string? DocumentId { get; set; }
}
