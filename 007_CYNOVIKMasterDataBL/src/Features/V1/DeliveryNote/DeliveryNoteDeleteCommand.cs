/*
 * MediatR request naming one delivery note by Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
