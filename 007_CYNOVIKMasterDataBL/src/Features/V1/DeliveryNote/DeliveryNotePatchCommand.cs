/*
 * MediatR request carrying optional Id, DocumentId, DocumentStateId and Comment, answered with a
 * DeliveryNoteResponse.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNotePatchCommand : IRequest<DeliveryNoteResponse>
{
    public string? Id { get; set; }
    public string? DocumentId { get; set; }
    public string? DocumentStateId { get; set; }
    public string? Comment { get; set; }
}
