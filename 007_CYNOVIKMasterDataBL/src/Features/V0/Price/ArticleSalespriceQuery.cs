using MediatR;
using Microsoft.Extensions.Configuration;

namespace CYNOVIK.MasterData.BL.Features.V0.Price;

/// <summary>
/// MediatR request that yields one ArticleSalespriceDto. Every id is a plain string with no
/// validation here, so an empty or null id reaches the handler as is. Quantity is decimal, unlike
/// the double Quantity in the result.
/// </summary>
public class ArticleSalespriceQuery : IRequest<ArticleSalespriceDto>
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
    /// PRICETYPE{ 0x06 lp }??
    /// </summary>
    public string Pricekey { get; set; }
    /// <summary>
    /// CorrespondenceAddressId
    /// </summary>
    public string CorrespondenceAddressId { get; set; }
    /// <summary>
    /// ZIELADR-ID SHIP-ADDRESS NEW IN RADOS-DB
    /// </summary>
    public string DeliveryaddressId { get; set; }
    /// <summary>
    /// Anzupassende Menge
    /// </summary>
    public decimal Quantity { get; set; }
}
