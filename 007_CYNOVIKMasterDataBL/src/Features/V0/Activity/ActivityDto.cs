/*
 * Declares plain data carriers for one activity record and the nested data it can hold: a list of
 * ticket articles and one internal purchase order. The types hold no logic. ActivityDto reaches
 * InternalPurchaseOrder through SparePartInternalPurchaseOrder and TicketArticle through the
 * TicketArticles list. ActivityQuery in the same namespace names List<ActivityDto> as its result.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using JalraRo.Core.Base.Common;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    /// <summary>
    /// Many related items come in two properties, an Id string and a separate display string, such
    /// as EmployeeId and Employee or TeamId and Team. Nothing here links each pair, so whoever
    /// fills the object must keep them consistent.
    /// </summary>
    public class ActivityDto
    {
        public string? Id { get; set; }
        public string? TicketId { get; set; }
        public string? TicketDocumentId { get; set; }
        public DateTime? Date { get; set; }
        public string? Code { get; set; }
        public string? TicketCode { get; set; }
        public string? TicketDescription { get; set; }
        public DateTime? PlanDate { get; set; }
        public int? PlanStartTime { get; set; }
        public int? PlanEndTime { get; set; }
        public string? StateId { get; set; }
        /// <summary>
        /// State is a non-nullable enum, so an object built without setting it holds the enum's
        /// zero value rather than "no state". StateId, StateCode and StateDescription are
        /// independent strings beside it.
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
        /// This holds the enum form of the activity type, while ActivityType above is a string.
        /// Being non-nullable, it defaults to the enum's zero value when unset.
        /// </summary>
        public ActivityType ActivityTypeType { get; set; }
        public string? CustomerDescription { get; set; }
        /// <summary>
        /// A plain bool defaults to false and cannot express "unknown", unlike the nullable filter
        /// of the same name in ActivityQuery.
        /// </summary>
        public bool CustomerDescriptionOfTheActivityFromTicket { get; set; }
        public UserLanguage? CustomerLanguage { get; set; }
        public string? TechnicalDescription { get; set; }
        public bool UnitUp { get; set; }
        public DateTime? UnitUpDateTime { get; set; }
        public string? CustomerId { get; set; }
        public string? Customer { get; set; }
        public string? CustomerLocation { get; set; }
        public string? CustomerTown { get; set; }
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
        public string? ShippingAddressTown { get; set; }
        public string? TeamId { get; set; }
        public string? Team { get; set; }
        public string? AreaId { get; set; }
        public string? Area { get; set; }
        public string? MaintenanceTypeId { get; set; }
        public string? MaintenanceType { get; set; }
        public string? SparePartRemovingStocktemplateId { get; set; }
        public string? SparePartInternalPurchaseOrderRegisterId { get; set; }
        public string? SparePartInternalPurchaseOrderId { get; set; }
        public string? PriorityId { get; set; }
        public string? PriorityCode { get; set; }
        public string? PriorityDescription { get; set; }
        /// <summary>
        /// Priority, PriorityType and PriorityColorInt are non-nullable and read as 0 or the enum's
        /// zero value when unset. The color is stored both as an int and as a hex string, with no
        /// conversion between them in this class.
        /// </summary>
        public int Priority { get; set; }
        public PriorityType PriorityType { get; set; }
        public int PriorityColorInt { get; set; }
        public string? PriorityColorHex { get; set; }
        /// <summary>
        /// This is a single optional order, not a collection, and it stays null unless assigned.
        /// </summary>
        public InternalPurchaseOrder? SparePartInternalPurchaseOrder { get; set; }
        /// <summary>
        /// The list is nullable, so consumers may see either null or an empty list and must handle
        /// both.
        /// </summary>
        public List<TicketArticle>? TicketArticles { get; set; }
    }

    public class TicketArticle
    {
        public string? Id { get; set; }
        public string? TicketId { get; set; }
        /// <summary>
        /// Position is non-nullable and reads 0 when unset.
        /// </summary>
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

    public class InternalPurchaseOrder
    {
        public string? Id { get; set; }
        public DateTime? Date { get; set; }
        public string? Code { get; set; }
        public string? ArticleCode { get; set; }
        public string? ArticleSearchtext { get; set; }
        /// <summary>
        /// Quantity is a non-nullable decimal that defaults to 0. Its unit is carried separately by
        /// MeasurementUnitId and MeasurementUnit.
        /// </summary>
        public decimal Quantity { get; set; }
        public string? MeasurementUnitId { get; set; }
        public string? MeasurementUnit { get; set; }
    }
}
