/*
 * Carries a ticket id and the purchase order movements to post for that ticket.
 */
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketPurchaseOrderPostCommand : IRequest<PurchaseOrderPostResponse>
    {
        public string? TicketId { get; set; }
        public List<PurchaseOrderMovement>? Movements { get; set; }
    }
}
