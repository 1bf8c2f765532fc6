/*
 * MediatR request for a new movement on DeliveryNoteId, adding the article and order references
 * that the patch request does not carry.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteMovementPostCommand : DeliveryNoteMovementBaseCommand, IRequest<DeliveryNoteMovementResponse>
{
    public string DeliveryNoteId { get; set; }
    public IdCode Article { get; set; }
    public string OrderId { get; set; }
    public string OrderMovementId { get; set; }
}
