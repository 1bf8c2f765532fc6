namespace CYNOVIK.MasterData.BL.Features.V0.Price;

/// <summary>
/// One row of an article's sales price scale, as ArticleSalesPriceScaleQuery returns it: the
/// quantity from which the row applies, the price with its discounts and the single prices.
/// </summary>
public class ArticleSalesPriceScaleDto
{
    /// <summary>
    /// [from quantity]; the first row has quantity 0.
    /// </summary>
    public double Quantity { get; set; }

    /// <summary>
    /// [price]
    /// </summary>
    public decimal Price { get; set; }

    /// <summary>
    /// [priceunit]
    /// </summary>
    public double PriceUnit { get; set; }

    public double Discount1 { get; set; }
    public double Discount2 { get; set; }
    public double Discount3 { get; set; }
    public double Discount4 { get; set; }
    public double Discount5 { get; set; }

    /// <summary>
    /// Einzelpreis
    /// </summary>
    public decimal PriceForSinglePiece { get; set; }

    /// <summary>
    /// Einzelpreisnetto
    /// </summary>
    public decimal PriceForSinglePieceWithDiscount { get; set; }
}
