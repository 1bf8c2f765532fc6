/*
 * Defines the request and response shapes for order movements handled through MediatR. A delete
 * request carries an id and is answered with a bool. Post and patch requests share one base of
 * movement fields and are answered with the movement id and a warning text. Every field of the
 * base is nullable or a reference type, so a request can leave any of them unset.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using System;
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public class OrderMovementDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }

    public class OrderMovementResponse
    {
        public string OrderMovementId { get; set; }

        public string Warning { get; set; }
    }

    public class OrderMovementBaseCommand
    {

        public int? Position { get; set; }
        public string Description { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? Price { get; set; }

        public int? PriceUnit { get; set; }
        /// <summary>
        /// Discounts come as five separate nullable values rather than a list, so a request sets
        /// each slot by its position.
        /// </summary>
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount3 { get; set; }
        public decimal? Discount4 { get; set; }
        public decimal? Discount5 { get; set; }
        public bool? PriceIncludingVat { get; set; }
        public MaterialDiscountType? MaterialDiscountType { get; set; }
        public int? PriceOrigin { get; set; }
        public bool? Print { get; set; }
        public bool? PrintPrice { get; set; }
        public double? Weight { get; set; }
        public int? WeightUnit { get; set; }

        public IdCode Vat { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public DateTime? DesiredDate { get; set; }

        public DateTime? ConfirmationDate { get; set; }
        public IdCode DocumentState { get; set; }
        public IdCode Account { get; set; }
        public IdCode CostLevel { get; set; }
        public IdCode CostType { get; set; }
        public IdCode CostUnit { get; set; }
        public bool? SumRow { get; set; }
        public DateTime? LimitAccrualDateFrom { get; set; }
        public DateTime? LimitAccrualDateUntil { get; set; }
        public string Note { get; set; }

        public IdCode ParentSerialNumber { get; set; }

        public List<OptionfieldDto> OptionFields { get; set; }
        public List<OrderAdditionalField> AdditionalFields { get; set; }
    }

    /// <summary>
    /// Adds the order, article and additional text to the shared fields. PurchaseOrderMovementId is
    /// declared here and again on the patch command, not on the base.
    /// </summary>
    public class OrderMovementPostCommand : OrderMovementBaseCommand, IRequest<OrderMovementResponse>
    {
        public string OrderId { get; set; }
        public IdCode Article { get; set; }
        public string Additional { get; set; }
        public string PurchaseOrderMovementId { get; set; }
    }

    /// <summary>
    /// Patch identifies the existing movement by Id and, unlike post, carries no OrderId, Article
    /// or Additional.
    /// </summary>
    public class OrderMovementPatchCommand : OrderMovementBaseCommand, IRequest<OrderMovementResponse>
    {
        public string Id { get; set; }
        public string PurchaseOrderMovementId { get; set; }
    }
}
