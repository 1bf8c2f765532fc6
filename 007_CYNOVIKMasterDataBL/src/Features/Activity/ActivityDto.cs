/*
 * Holds activity data as plain settable properties with no behaviour: most related records appear
 * as an id string next to a text string, alongside a nested list of ticket articles and an
 * optional internal purchase order. Nothing is validated or derived here, so any combination of
 * null or empty values can reach callers. The consistency of pairs such as StateId, State,
 * StateCode and StateDescription depends entirely on whoever fills the object.
 */
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.Activity;

public class ActivityDto
{
    /// <summary>
    /// Nullable string id: a new or unsaved activity can carry null here.
    /// </summary>
    public string? Id { get; set; }

    public string? TicketId { get; set; }
    public string? TicketDocumentId { get; set; }

    public DateTime? Date { get; set; }
    public string? Code { get; set; }
    public string? TicketCode { get; set; }
    public string? TicketDescription { get; set; }

    public string? StateId { get; set; }
    /// <summary>
    /// State is a non-nullable enum, so an unset instance holds the enum's zero value rather than
    /// null, unlike the nullable StateId beside it.
    /// </summary>
    public SMState State { get; set; }
    public string? StateCode { get; set; }
    public string? StateDescription { get; set; }

    public string? EmployeeId { get; set; }
    public string? Employee { get; set; }
    public string? EmployeeIdResponsible { get; set; }
    public string? EmployeeResponsible { get; set; }
    public string? InvoiceTypeId { get; set; }
    public string? InvoiceType { get; set; }

    public string? ActivityTypeId { get; set; }
    public string? ActivityType { get; set; }
    /// <summary>
    /// Non-nullable enum like State: it defaults to the zero member of ActivityType when not
    /// assigned.
    /// </summary>
    public ActivityType ActivityTypeType { get; set; }
    public string? CustomerDescription { get; set; }
    /// <summary>
    /// Plain bool, so false is both the default and an explicit answer; ActivityQuery has a
    /// nullable counterpart.
    /// </summary>
    public bool CustomerDescriptionOfTheActivityFromTicket { get; set; }
    /// <summary>
    /// Nullable, so a missing language stays distinguishable from any real UserLanguage value.
    /// </summary>
    public UserLanguage? CustomerLanguage { get; set; }
    public string? TechnicalDescription { get; set; }
    /// <summary>
    /// UnitUp is a non-nullable bool, while UnitUpDateTime can stay null even when UnitUp is true.
    /// </summary>
    public bool UnitUp { get; set; }
    public DateTime? UnitUpDateTime { get; set; }

    public string? CustomerId { get; set; }
    public string? Customer { get; set; }
    public string? CustomerLocation { get; set; }

    public string? AddressId { get; set; }

    public string? CustomerTicketActivityEmail { get; set; }

    public string? ContactId { get; set; }
    public string? Contact { get; set; }
    public string? ContactFirstname { get; set; }
    public string? ContactSurname { get; set; }
    public string? ContactEmail { get; set; }

    public string? ShippingAddressId { get; set; }
    public string? ShippingAddress { get; set; }
    public string? ShippingAddressLocation { get; set; }

    public string? TeamId { get; set; }
    public string? Team { get; set; }
    public string? AreaId { get; set; }
    public string? Area { get; set; }

    public string? MaintenanceTypeId { get; set; }
    public string? MaintenanceType { get; set; }

    public string? SparePartRemovingStocktemplateId { get; set; }
    public string? SparePartInternalPurchaseOrderRegisterId { get; set; }
    public string? SparePartInternalPurchaseOrderId { get; set; }
    /// <summary>
    /// Nested object that may be null even when the related id strings above are set.
    /// </summary>
    public InternalPurchaseOrder? SparePartInternalPurchaseOrder { get; set; }

    /// <summary>
    /// Null and an empty list are separate states; consumers should check for both.
    /// </summary>
    public List<TicketArticle>? TicketArticles { get; set; }
}

/// <summary>
/// One entry of TicketArticles; Position is an int that defaults to 0 if not set.
/// </summary>
public class TicketArticle
{
    public string? Id { get; set; }
    public string? TicketId { get; set; }
    public int Position { get; set; }

    public string? ArticleId { get; set; }
    public string? Article { get; set; }
    public string? ArticleDescription { get; set; }
    public string? ArticleModel { get; set; }

    public string? SerialnumberId { get; set; }
    public string? Serialnumber { get; set; }
    public string? SerialnumberManufacturerNumber { get; set; }
    public string? SerialnumberLocation { get; set; }
}

/// <summary>
/// Quantity is a non-nullable decimal, so an order built without it reports 0 rather than null.
/// </summary>
public class InternalPurchaseOrder
{
    public string? Id { get; set; }
    public DateTime? Date { get; set; }
    public string? Code { get; set; }
    public string? ArticleCode { get; set; }
    public string? ArticleSearchtext { get; set; }
    public decimal Quantity { get; set; }
    public string? MeasurementUnitId { get; set; }
    public string? MeasurementUnit { get; set; }
}
