namespace CYNOVIK.MasterData.BL.Features.V0.Price;

/// <summary>
/// Result of an ArticleSalespriceQuery. Amounts are double, so rounding stays with the caller.
/// Quantity is double here while the query sends decimal, so a value can shift slightly when the
/// two are compared or copied. PriceOrigin is tagged pricenet despite its name, and DiscountOrigin
/// is an int while Discount1 to Discount5 are double. Currency has no default and stays null unless
/// set.
/// </summary>
public class ArticleSalespriceDto
{
    /// <summary>
    /// [price]
    /// </summary>
    public double Price { get; set; }

    /// <summary>
    /// [priceunit] Transporteinheit
    /// </summary>
    public double PriceUnit { get; set; }

    /// <summary>
    /// [pricenet]
    /// </summary>
    public double PriceOrigin { get; set; }

    /// <summary>
    /// [percent origin]
    /// </summary>
    public int DiscountOrigin { get; set; }

    /// <summary>
    /// [discont1]
    /// </summary>
    public double Discount1 { get; set; }

    /// <summary>
    /// [discont2]
    /// </summary>
    public double Discount2 { get; set; }

    /// <summary>
    /// [discont3]
    /// </summary>
    public double Discount3 { get; set; }

    /// <summary>
    /// [discont4]
    /// </summary>
    public double Discount4 { get; set; }

    /// <summary>
    /// [discont5]
    /// </summary>
    public double Discount5 { get; set; }

    /// <summary>
    /// [pricediscount] Preis netto netto
    /// </summary>
    public double PriceDiscount { get; set; }

    /// <summary>
    /// Einzelpreis
    /// </summary>
    public double PriceForSinglePiece { get; set; }

    /// <summary>
    /// Einzelpreisnetto
    /// </summary>
    public double PriceForSinglePieceWithDiscount { get; set; }

    /// <summary>
    /// [from quantity eingegebene Menge
    /// </summary>
    public double Quantity { get; set; }

    /// <summary>
    /// Gesamtbetrag
    /// </summary>
    public double PriceTotal { get; set; }

    /// <summary>
    /// Waehrung
    /// </summary>
    public string Currency { get; set; }

    /// <summary>
    /// Waehrung wird inkl Mwst ausgewiesen
    /// </summary>
    public bool VATincluded { get; set; }
}
