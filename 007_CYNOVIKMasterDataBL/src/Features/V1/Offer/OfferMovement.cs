using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    /// <summary>
    /// One line item of an offer, sent inside OfferPostCommand.Movements; percentage discounts are
    /// on a 0 to 100 scale, not fractions.
    /// </summary>
    public class OfferMovement
    {
        /// <summary>
        /// Pozicija
        /// </summary>
        public int Position { get; set; }
        /// <summary>
        /// Artikl
        /// </summary>
        public IdCode Article { get; set; }
        /// <summary>
        /// Opis
        /// </summary>
        public string Description { get; set; }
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
        /// Cijena je s PDV-om
        /// </summary>
        public bool? PriceIncludingVat { get; set; }
        /// <summary>
        /// Iznos
        /// </summary>
        public decimal? Amount { get; set; }
        /// <summary>
        /// Depozit
        /// </summary>
        public IdCode Deposit { get; set; }
        /// <summary>
        /// Šifra PDV-a
        /// </summary>
        public IdCode Vat { get; set; }
        /// <summary>
        /// Napomena
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Šifra adrese za dostavu
        /// </summary>
        public string ShippingAddressId { get; set; }
        /// <summary>
        /// Tip artikla
        /// </summary>
        public string Tip { get; set; }
        /// <summary>
        /// Razlomi dio partliste na artikle
        /// </summary>
        public bool? ExplodePartList { get; set; }

        /// <summary>
        /// Option field values for this line, in the shape used by the V0 option field feature.
        /// </summary>
        public List<OptionfieldDto> OptionFields { get; set; }
        /// <summary>
        /// Part list lines of this line item; Quantity here is its own value, with no scaling by
        /// the parent line shown in this type.
        /// </summary>
        public List<OfferPartMovement> PartMovements { get; set; }
        /// <summary>
        /// Custom fields for this line, keyed by definition code like the document-level ones.
        /// </summary>
        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }
}
