/*
 * MediatR request carrying Id and TicketId that yields SMTicketPurchaseOrderDto rows.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket;

public class SMTicketPurchaseOrderQuery : IRequest<List<SMTicketPurchaseOrderDto>>
{
    public string? Id { get; set; }
    public string? TicketId { get; set; }
}
