using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Article;

/// <summary>
/// Stock quantities of one article per warehouse, and per storage location where the warehouse
/// keeps its sums by location. Without a type the availability is read.
/// </summary>
public class ArticleQuantityQuery : IRequest<List<ArticleQuantityDto>?>
{
    public string ArticleId { get; set; }

    public string? DepositId { get; set; }

    public string? StockPositionId { get; set; }

    public ArticleQuantityType? ArticleQuantityType { get; set; }
}

public class ArticleQuantityDto
{
    public string ArticleId { get; set; }

    public string DepositId { get; set; }

    public string? StockPositionId { get; set; }

    public decimal? Quantity { get; set; }
}
