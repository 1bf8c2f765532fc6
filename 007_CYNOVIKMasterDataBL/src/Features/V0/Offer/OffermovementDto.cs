/*
 * Holds one line of an offer: article, unit, quantity, price, two discounts and amount. Amount is
 * a stored value, and nothing here derives it from the other fields.
 */
using Refit;

namespace CYNOVIK.MasterData.BL.Features.V0.Offer
{
    public class OffermovementDto
    {
        public string Id { get; set; }
        public string OfferId { get; set; }
        public int Position { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.Article.ArticleDto Article { get; set; }
        public string Description { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit.MeasurementUnitDto MeasurementUnit { get; set; }
        /// <summary>
        /// Quantity and money fields are double, unlike the decimals in OfferDto.
        /// </summary>
        public double Quantity { get; set; }
        public double Price { get; set; }
        public double Discount1 { get; set; }
        public double Discount2 { get; set; }
        public double Amount { get; set; }
        public string Note { get; set; }
        public string Tip { get; set; }
    }
}
