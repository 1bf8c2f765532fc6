using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;
using JalraRo.Core.Base.Common;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket;

#region DataModel

/// <summary>
/// Activity row on a service ticket. Many string ids here are paired with a display field
/// (Employee, InvoiceType, ActivityType, Contact) that carries the looked-up name or description
/// for that id.
/// </summary>
public class SMTicketActivityDto
{
    public string Id { get; set; }
    public string TicketId { get; set; }
    public string TicketDocumentId { get; set; }
    /// <summary>
    /// Nullable, so an activity can exist without a date.
    /// </summary>
    public DateTime? Date { get; set; }
    public string Code { get; set; }
    /// <summary>
    /// @table:SMState@
    /// </summary>
    public string StateId { get; set; }
    /// <summary>
    /// @choices@
    /// </summary>
    public SMState State { get; set; }
    /// <summary>
    /// @description:State@
    /// </summary>
    public string StateCode { get; set; }
    public string StateDescription { get; set; }
    /// <summary>
    /// @table:Employee@
    /// </summary>
    public string EmployeeId { get; set; }
    /// <summary>
    /// @lookup:Employee.Name@
    /// </summary>
    public string Employee { get; set; }
    /// <summary>
    /// @table:Employee@
    /// </summary>
    public string EmployeeIdResponsible { get; set; }
    /// <summary>
    /// @lookup:Employee.Name@
    /// </summary>
    public string EmployeeResponsible { get; set; }
    /// <summary>
    /// @table:SMInvoiceType@
    /// </summary>
    public string InvoiceTypeId { get; set; }
    /// <summary>
    /// @description:InvoiceType@
    /// </summary>
    public string InvoiceType { get; set; }

    /// <summary>
    /// @table:SMActivityType@
    /// </summary>
    public string ActivityTypeId { get; set; }
    /// <summary>
    /// @description:ActivityType@
    /// </summary>
    public string ActivityType { get; set; }
    /// <summary>
    /// @choices@
    /// </summary>
    public ActivityType ActivityTypeType { get; set; }
    /// <summary>
    /// @utilization:CustomerDescription@
    /// @memo@
    /// </summary>
    public string CustomerDescription { get; set; }
    /// <summary>
    /// Nullable, so a missing customer language stays distinguishable from any UserLanguage value.
    /// </summary>
    public UserLanguage? CustomerLanguage { get; set; }
    public string TechnicalDescription { get; set; }
    /// <summary>
    /// @trid:ActivityType:NextActivityDescription@
    /// </summary>
    public string NextActivityDescription { get; set; }
    /// <summary>
    /// @trid:ActivityType:ShowNextActivityDescription@
    /// </summary>
    public bool ShowNextActivityDescription { get; set; }
    /// <summary>
    /// @trid:ActivityType:UnitUp@
    /// </summary>
    public bool UnitUp { get; set; }
    /// <summary>
    /// @trid:ActivityType:UnitUpDateTime@
    /// </summary>
    public DateTime? UnitUpDateTime { get; set; }
    /// <summary>
    /// @table:Customer@
    /// </summary>
    public string CustomerId { get; set; }
    /// <summary>
    /// @table:CustomerAddress@
    /// </summary>
    public string AddressId { get; set; }
    /// <summary>
    /// This is a separate email field from ContactEmail, so the two can hold different addresses.
    /// </summary>
    public string CustomerTicketActivityEmail { get; set; }
    /// <summary>
    /// @table:CustomerContact@
    /// </summary>
    public string ContactId { get; set; }
    /// <summary>
    /// @lookup:CustomerContact.Name@
    /// </summary>
    public string Contact { get; set; }
    /// <summary>
    /// These contact name and email fields are held separately from the Contact lookup name above.
    /// </summary>
    public string ContactFirstname { get; set; }
    public string ContactSurname { get; set; }
    public string ContactEmail { get; set; }
    /// <summary>
    /// @table:CustomerAddress@
    /// </summary>
    public string ShippingAddressId { get; set; }
    
    /// <summary>
    /// @invisible@
    /// </summary>
    public string SparePartInternalPurchaseOrderRegisterId { get; set; }
    /// <summary>
    /// @invisible@
    /// </summary>
    public string SparePartInternalPurchaseOrderId { get; set; }
    public string Tip { get; set; }

}

/// <summary>
/// MediatR request answered with a list of activity rows. Every filter is nullable, so a property
/// left unset carries no value for the handler to filter on.
/// </summary>
public class SMTicketActivityQuery : IRequest<List<SMTicketActivityDto>>
{
    public string? Id { get; set; }
    /// <summary>
    /// Both a single Id and a list of Ids can be set. How they combine is up to the handler that
    /// answers this request.
    /// </summary>
    public List<string>? Ids { get; set; }
    public string? TicketId { get; set; }
    public string? EmployeeId { get; set; }
    public string? CustomerId { get; set; }
    public string? ShippingAddressId { get; set; }
    /// <summary>
    /// Nullable, so that "no state given" can be told apart from any SMState value.
    /// </summary>
    public SMState? State { get; set; }
}

#endregion
