/*
 * Holds one stock position together with its article, an optional serial number and a quantity.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Stockposition
{
    public class StockpositionQuantityDto
    {
        public StockpositionDto Stockposition { get; set; }
        public string ArticleId { get; set; }
        public string? SerialnumberId { get; set; }
        public double Quantity { get; set; }
    }
}
