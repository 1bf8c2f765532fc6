/*
 * Holds the delivery-note movement fields shared by the post and patch requests, which both
 * inherit from this class and add their own identifiers. Every value-type property is nullable, so
 * a request can leave any of these fields unset.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteMovementBaseCommand
{
    public int? Position { get; set; }
    public string Description { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? Price { get; set; }
    public int? PriceUnit { get; set; }
    /// <summary>
    /// There are five separate discount slots, and this class places no range or ordering rule on
    /// any of them.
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
    /// <summary>
    /// Reference fields such as VAT, account and the cost settings are typed as IdCode rather than
    /// as raw strings or numbers.
    /// </summary>
    public IdCode Vat { get; set; }
    public IdCode Account { get; set; }
    public IdCode CostLevel { get; set; }
    public IdCode CostType { get; set; }
    public IdCode CostUnit { get; set; }
    public bool? SumRow { get; set; }
    public DateTime? LimitAccrualDateFrom { get; set; }
    public DateTime? LimitAccrualDateUntil { get; set; }
    public string Note { get; set; }
    public IdCode ParentSerialNumber { get; set; }
    /// <summary>
    /// Option fields arrive as a list of OptionfieldDto from the V0 Optionfield feature.
    /// </summary>
    public List<OptionfieldDto> OptionFields { get; set; }
}
