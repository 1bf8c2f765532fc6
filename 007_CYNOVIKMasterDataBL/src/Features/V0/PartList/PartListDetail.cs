/*
 * Plain data holder for one detail row: article code, position, quantity, unit of measure and an
 * optional conversion factor.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

public class PartListDetail
{
    public string ArticleCode { get; set; }

    public int Position { get; set; }

    public decimal Quantity { get; set; }

    public string UnitOfMeasure { get; set; }

    public decimal? ConversionFactorQuantity { get; set; }
}
