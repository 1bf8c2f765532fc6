using MediatR;
using Microsoft.Extensions.Configuration;

namespace CYNOVIK.MasterData.BL.Features.V0.Price;

/// <summary>
/// MediatR request that yields a list of ArticleSalesPriceScaleDto. Unlike the price query it
/// carries no price key, correspondence address or quantity.
/// </summary>
public class ArticleSalesPriceScaleQuery : IRequest<List<ArticleSalesPriceScaleDto>>
{
    /// <summary>
    /// ARTICLE-ID
    /// </summary>
    public string ArticleId { get; set; }
    /// <summary>
    /// INV-ADDRESS NEW IN RADOS-DB
    /// </summary>
    public string CustomerId { get; set; }
    /// <summary>
    /// 0x12 EA 0x06 LN 0x04 KG
    /// </summary>
    public string MeasurementUnitId { get; set; }
    /// <summary>
    /// ZIELADR-ID SHIP-ADDRESS NEW IN RADOS-DB
    /// </summary>
    public string DeliveryAddressId { get; set; }
}
