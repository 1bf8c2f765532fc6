/*
 * Carries the inputs of a MediatR request, which its handler answers with an ArticleSalespriceDto;
 * the class holds data only.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.ArticleSalesprice;

public class ArticleSalespriceQuery : IRequest<ArticleSalespriceDto>
{
    public string ArticleId { get; set; }
    public string CustomerId { get; set; }
    public string MeasurementUnitId { get; set; }
    public string Pricekey { get; set; }
    public string CorrespondenceAddressId { get; set; }
    public string DeliveryaddressId { get; set; }
    /// <summary>
    /// Decimal, so fractional quantities can be passed.
    /// </summary>
    public decimal Quantity { get; set; }
}
