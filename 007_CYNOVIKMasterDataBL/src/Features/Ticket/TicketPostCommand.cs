/*
 * MediatR request holding all field values for a new ticket; its handler answers with a
 * TicketResult.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Ticket;

public class TicketPostCommand: IRequest<TicketResult>
{
    public string RegisterId { get; set; }
    public string CustomerId { get; set; }
    public string ShippingAddressId { get; set; }
    public string ContactId { get; set; }
    public string StateId { get; set; }
    public string EmployeeId { get; set; }
    public string Description { get; set; }
    public string TechnicalDescription { get; set; }
    public string CustomerDescription { get; set; }
    /// <summary>
    /// Nullable, so a request that leaves the date out keeps null instead of DateTime's default
    /// value.
    /// </summary>
    public DateTime? Documentdate { get; set; }
    public string ActivityTypeId { get; set; }
    public string InvoiceTypeId_NewActivity { get; set; }
    public string TeamId { get; set; }
    public string PriorityId { get; set; }
    /// <summary>
    /// The list itself stays null unless set, so a caller reading it must handle null as well as
    /// empty.
    /// </summary>
    public List<string> SerialnumberIds { get; set; }
    /// <summary>
    /// Both flags are nullable, so an unset value stays null and distinct from an explicit false.
    /// </summary>
    public bool? UseActivityDescriptionForInvoicing { get; set; }
    public bool? CustomerDescriptionOfTheActivityFromTicket { get; set; }
}
