using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    /// <summary>
    /// One part of a line item's part list; it carries no position, description or tax code of its
    /// own.
    /// </summary>
    public class OfferPartMovement
    {
        /// <summary>
        /// Artikl
        /// </summary>
        public IdCode Article { get; set; }
        /// <summary>
        /// Količina
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Cijena
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// Postotni rabat 1 (0-100%)
        /// </summary>
        public decimal? Discount1 { get; set; }
        /// <summary>
        /// Postotni rabat 2 (0-100%)
        /// </summary>
        public decimal? Discount2 { get; set; }
        /// <summary>
        /// Napomena
        /// </summary>
        public string Note { get; set; }
    }
}
