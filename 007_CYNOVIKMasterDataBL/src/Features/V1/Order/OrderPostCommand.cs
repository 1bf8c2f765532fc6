/*
 * Request and response shapes for creating, changing and deleting an order through MediatR. The
 * post and patch commands both inherit the shared header fields of OrderBaseCommand and are
 * answered with an OrderResponse. The delete command carries only two identifiers and is answered
 * with a bool. Only the post command adds the document date, currency, pricing settings and the
 * Movements list, while the patch command instead names an existing order by Id and DocumentId.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    /// <summary>
    /// Answer to both OrderPostCommand and OrderPatchCommand, which each declare
    /// IRequest&lt;OrderResponse&gt;; Warning is a plain string returned next to the identifiers
    /// and the order number.
    /// </summary>
    public class OrderResponse
    {
        public string OrderId { get; set; }

        public string DocumentId { get; set; }

        public string OrderNumber { get; set; }

        public string Warning { get; set; }
    }

    /// <summary>
    /// One entry of an Additionalfields list, keyed by DefinitionCode; the value is always held as
    /// a string.
    /// </summary>
    public class OrderAdditionalField
    {
        public string DefinitionCode { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Header fields shared by post and patch; this class is not a MediatR request itself, so only
    /// the derived commands can be sent.
    /// </summary>
    public class OrderBaseCommand
    {
        public string CustomerId { get; set; }
        public string InvoiceCustomerId { get; set; }
        public string ShippingAddressId { get; set; }
        public string ContactId { get; set; }
        public IdCode Agent { get; set; }
        public IdCode Agent2 { get; set; }
        public IdCode DocumentState { get; set; }
        public IdCode PaymentType { get; set; }
        public IdCode TransportReason { get; set; }
        public DateTime? PaymentFromDate { get; set; }

        public IdCode Employee { get; set; }

        public DateTime? DeliveryDate { get; set; }
        public DateTime? DesiredDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public string Comment { get; set; }
        #region new fields
        public DateTime? CustomerOrderDate { get; set; }
        public string CustomerOrderNumber { get; set;  }
        public string Subject { get; set; }
        public string Cig { get; set; }
        public string Cup { get; set; }
        public IdCode Project { get; set; }
        public string Rup { get; set; }
        public string Dec { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so a caller can leave it unset as null.
        /// </summary>
        public int? PartialDeliveryAllowed { get; set; } // Teillieferung erlaubt
        public IdCode ShipmentMethod { get; set; }
        public IdCode ShipmentMedium { get; set; }
        public IdCode Freighter { get; set; }
        public string PackagingType { get; set; }
        public int? NumberPackages { get; set; }
        public double? Weight { get; set; }
        /// <summary>
        /// WeightUnit and VolumeUnit are ints held next to the double Weight and Volume values they
        /// qualify.
        /// </summary>
        public int? WeightUnit { get; set; }
        public double? Volume { get; set; }
        public int? VolumeUnit { get; set; }
        public decimal? AbsoluteInvoiceDiscount { get; set; }
        public IdCode DocumentGroup { get; set; }
        public IdCode DeliveryCondition { get; set; }
        public IdCode DeliveryCondition2 { get; set; }
        public decimal? DeliveryConditionAmount { get; set; }
        public decimal? DeliveryConditionAmount2 { get; set; }
        public InvoiceEUType? InvoiceEuType { get; set; }
        public decimal? Payment { get; set; }
        public IdCode PaymentContraAccount { get; set; } // Zahlungsgegenkonto

        #endregion new fields 
    }

    public class OrderPostCommand : OrderBaseCommand, IRequest<OrderResponse>
    {
        public IdCode Register { get; set; }
        /// <summary>
        /// Unlike the nullable dates of the base class, DocumentDate is a plain DateTime, so if it
        /// is never set it holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DocumentDate { get; set; }
        public bool? IncludingVat { get; set; }
        public string Language { get; set; }
        public double? ConversionRate { get; set; }
        public IdCode Deposit { get; set; }
        public IdCode PriceKey { get; set; }
        public IdCode Currency { get; set; }
        /// <summary>
        /// Movement lines exist only on the post command; OrderPatchCommand has no list of them.
        /// </summary>
        public List<OrderMovementPostCommand> Movements { get; set; }
        public List<OrderAdditionalField> Additionalfields { get; set; }
    }

    public class OrderPatchCommand : OrderBaseCommand, IRequest<OrderResponse>
    {
        /// <summary>
        /// Id and DocumentId together address the order to change; OrderDeleteCommand takes the
        /// same pair of properties.
        /// </summary>
        public string Id { get; set; }

        public string DocumentId { get; set;  }

        public List<OrderAdditionalField> Additionalfields { get; set; }
    }

    /// <summary>
    /// Answered with a bool instead of an OrderResponse, so a delete reports only an outcome flag.
    /// </summary>
    public class OrderDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }

        public string DocumentId { get; set; }
    }
}
