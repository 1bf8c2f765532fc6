using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    /// <summary>
    /// Partial change to an existing offer; it has no currency, customer or line items, so those
    /// cannot be changed through this request.
    /// </summary>
    public class OfferPatchCommand : IRequest<OfferResponse>
    {
        /// <summary>
        /// Id and DocumentId are both carried, so the offer and its document may be addressed
        /// separately.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Document identifier returned as OfferResponse.DocumentId after a post.
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        /// Stanje dokumenta (ID)
        /// </summary>
        public string DocumentStateId { get; set; }
        /// <summary>
        /// Stanje dokumenta (Šifra)
        /// </summary>
        public string DocumentStateCode { get; set; }
        /// <summary>
        /// Broj dokumenta
        /// </summary>
        public string DocumentNumber { get; set; }
        /// <summary>
        /// Adresa za dostavu
        /// </summary>
        public string ShippingAddressId { get; set; }
        /// <summary>
        /// PD korisnik/Prijevoznik
        /// </summary>
        public string InvoiceCarrierId { get; set; }
        /// <summary>
        /// Komentar
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Predmet
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// Datum isporuke
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        /// <summary>
        /// Isporuka (šifra)
        /// </summary>
        public IdCode DeliveryCondition { get; set; }
        /// <summary>
        /// Isporuka (Iznos)
        /// </summary>
        public decimal? DeliveryConditionAmount { get; set; }
        /// <summary>
        /// Apsolutni rabat na dokument
        /// </summary>
        public decimal? InvoiceAbsoluteDiscountAmount { get; set; }
        /// <summary>
        /// Agent
        /// </summary>
        public IdCode Agent { get; set; }
        /// <summary>
        /// Agent 2
        /// </summary>
        public IdCode Agent2 { get; set; }
        /// <summary>
        /// Oblik otpremnice
        /// </summary>
        public IdCode ShipmentMedium { get; set; }
        /// <summary>
        /// Odnošenje troškova
        /// </summary>
        public IdCode ShipmentMethod { get; set; }
        /// <summary>
        /// Uvjet plaćanja
        /// </summary>
        public IdCode PaymentMethod { get; set; }
        /// <summary>
        /// CIG
        /// </summary>
        public string Cig { get; set; }
        /// <summary>
        /// CUP
        /// </summary>
        public string Cup { get; set; }
        /// <summary>
        /// Ugovoreni datum
        /// </summary>
        public DateTime? CustomerRequestDate { get; set; }
        /// <summary>
        /// Željeni datum
        /// </summary>
        public DateTime? DesiredDate { get; set; }
        /// <summary>
        /// Uvjet otpreme
        /// </summary>
        public IdCode TransportReason { get; set; }
        /// <summary>
        /// Korisnički definirana polja
        /// </summary>
        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }
}
