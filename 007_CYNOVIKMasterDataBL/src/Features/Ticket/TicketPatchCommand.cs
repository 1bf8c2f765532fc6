/*
 * MediatR request holding a ticket id plus shipping address and contact ids, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Ticket;

public class TicketPatchCommand: IRequest<bool>
{
    public string Id { get; set; }
    public string ShippingAddressId { get; set; }
    public string ContactId { get; set; }
}
