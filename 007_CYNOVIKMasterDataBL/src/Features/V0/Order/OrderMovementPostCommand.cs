/*
 * Request and response shapes for creating and updating order movements. OrderMovementCommand
 * holds the fields both share, all of them nullable, and is a MediatR request answered by
 * OrderMovementResponse. The post command extends it with the parent order and article references,
 * and the patch command adds only an Id, so both return the same response type.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using OrderAdditionalfield = CYNOVIK.MasterData.BL.Features.Order.OrderAdditionalfield;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    /// <summary>
    /// Returns the movement id alongside a warning string in a single reply.
    /// </summary>
    public class OrderMovementResponse
    {
        public string OrderMovementId { get; set; }
        public string Warning { get; set; }
    }

    public class OrderMovementCommand : IRequest<OrderMovementResponse>
    {
        public int? Position { get; set; }
        public string? Description { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Price { get; set; }
        public int? PriceUnit { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount3 { get; set; }
        public decimal? Discount4 { get; set; }
        public decimal? Discount5 { get; set; }
        public bool? PriceIncludingVat { get; set; }
        public string? VatId { get; set; }
        public string? VatCode { get; set; }
        public string? AccountCode { get; set; }
        public string? CostLevelCode { get; set; }
        public string? CostTypeCode { get; set; }
        public string? Note { get; set; }
        public string? DocumentStateId { get; set; }
        public string? DocumentStateCode { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public DateTime? DesiredDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public List<OptionfieldDto>? Optionfields { get; set; }
    }

    public class OrderMovementPostCommand : OrderMovementCommand
    {
        /// <summary>
        /// Unlike the other fields, the parent order id is a non-nullable string.
        /// </summary>
        public string OrderId { get; set; }
        public string? ArticleId { get; set; }
        public string? ArticleCode { get; set; }
        public string? Additional { get; set; }
        public int? PriceOrigin { get; set; }
        public MaterialDiscountType? MaterialDiscount { get; set; }
        public List<OrderAdditionalfield>? Additionalfields { get; set; }
    }
}
