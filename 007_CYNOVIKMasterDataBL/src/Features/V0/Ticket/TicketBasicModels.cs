/*
 * Request and response shapes for creating and changing tickets, passed through MediatR: the post
 * command is answered with a TicketResult and the patch command with a bool. The types only hold
 * data, and the handler registered for each request does the work.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    /// <summary>
    /// The IRequest type argument binds this command to a handler that must return TicketResult;
    /// its nullable date and flags can stay null, which differs from false or a set value.
    /// </summary>
    public class TicketPostCommand: MediatR.IRequest<TicketResult>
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
        public System.DateTime? Documentdate { get; set; }
        public string ActivityTypeId { get; set; }
        public string InvoiceTypeId_NewActivity { get; set; }
        public string TeamId { get; set; }
        public string PriorityId { get; set; }
        /// <summary>
        /// A list, so one request can name several serial numbers; it may also be null.
        /// </summary>
        public System.Collections.Generic.List<string> SerialnumberIds { get; set; }
        public bool? UseActivityDescriptionForInvoicing { get; set; }
        public bool? UseCustomerDescriptionOfTheActivityFromTicket { get; set; }
        public bool? TransferCustomerDescriptionOfActivityFromTicket { get; set; }
    }

    /// <summary>
    /// Carries Id to select an existing ticket, and its handler answers only with a bool.
    /// </summary>
    public class TicketPatchCommand: MediatR.IRequest<bool>
    {
        public string Id { get; set; }
        public string ShippingAddressId { get; set; }
        public string ContactId { get; set; }
        public string StateId { get; set; }
        public string PriorityId { get; set; }
        public string TechnicalDescription { get; set; }
        public string CustomerDescription { get; set; }
        public string InvoiceTypeId { get; set; }
    }

    public class TicketResult
    {
        public string DocumentId { get; set; }
        public string TicketId { get; set; }
        public string ActivityId { get; set; }
        public string Warning { get; set; }
    }
}
