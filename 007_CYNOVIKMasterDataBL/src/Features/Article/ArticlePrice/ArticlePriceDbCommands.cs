/*
 * Defines MediatR requests for creating, updating and deleting article prices. Create and update
 * share the price fields through a base request that returns a string, while delete returns a
 * bool. The create request adds article, customer and currency, and the update request names the
 * existing record by Id.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticlePrice;

public class ArticlePricePostCommand : ArticlePriceBaseCommand
{
    public string ArticleId { get; set; } = default!;

    public string CustomerId { get; set; } = default!;

    public string Currency { get; set; } = default!;
}

public class ArticlePricePutCommand : ArticlePriceBaseCommand
{
    public string Id { get; set; } = default!;
}

/// <summary>
/// Shared price fields for create and update. A handler that returns a string handles it.
/// </summary>
public class ArticlePriceBaseCommand : IRequest<string>
{
    public string Pricekey { get; set; } = default!;

    /// <summary>
    /// Both validity dates are nullable, so either end of the range may be left open.
    /// </summary>
    public DateTime? ValidFrom { get; set; }

    public DateTime? ValidUntil { get; set; }

    public decimal Amount { get; set; } = default!;

    public double Rounding { get; set; } = default!;

    public double SurchargeDebit { get; set; } = default!;

    public int Unit { get; set; } = default!;

    public string? Option1 { get; set; }

    public bool? Option1Logic { get; set; }

    public DateTime? Option1Date { get; set; }

    /// <summary>
    /// The dependency type and key are optional and stay null when no dependency is sent.
    /// </summary>
    public PriceDependancytype? Dependancytype { get; set; }

    public string? DependancyPricekey { get; set; }
}

public class ArticlePriceDeleteCommand : IRequest<bool>
{
    public string Id { get; set; } = default!;
}
