/*
 * Defines MediatR request messages for price records. Create, replace and partial update share one
 * set of price fields through a base request that answers with a string. Delete carries only an
 * identifier and answers with a boolean. Creation adds the article, customer, supplier, currency
 * and promotion references, while replace and partial update add the target record's identifier
 * instead.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Price;

public class PriceBaseCommand : IRequest<string>
{
    public IdCode PriceKey { get; set; }
    public DateTime? ValidFrom { get; set; }
    public DateTime? ValidUntil { get; set; }
    public decimal? Amount { get; set; }
    public double? Discount1 { get; set; }
    public double? Discount2 { get; set; }
    public double? Discount3 { get; set; }
    public double? Discount4 { get; set; }
    public double? Discount5 { get; set; }
    public double? FromQuantity { get; set; }
    public double? Rounding { get; set; }
    public double? SurchargeDebit { get; set; }
    public int? Unit { get; set; }
    public string? Option1 { get; set; }
    public bool? Option1Logic { get; set; }
    public DateTime? Option1Date { get; set; }
    public PriceDependancytype? DependancyType { get; set; }
    public IdCode DependancyPriceKey { get; set; }
}

public class PricePostCommand : PriceBaseCommand
{
    public string? ArticleId { get; set; }
    public string? CustomerId { get; set; }
    public string? SupplierId { get; set; }
    public string? Currency { get; set; }
    public string? PromotionId { get; set; }
}


public class PricePutCommand : PriceBaseCommand
{
    public string? Id { get; set; }
}

public class PricePatchCommand : PriceBaseCommand
{
    public string? Id { get; set; }
}

/// <summary>
/// This request does not inherit the price fields, so a delete message holds nothing but the
/// identifier.
/// </summary>
public class PriceDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
