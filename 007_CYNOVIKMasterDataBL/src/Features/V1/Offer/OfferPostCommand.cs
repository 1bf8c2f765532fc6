using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    /// <summary>
    /// Creates an offer with its header, document-level tax codes, line items and custom fields;
    /// MediatR answers with an OfferResponse.
    /// </summary>
    public class OfferPostCommand : IRequest<OfferResponse>
    {
        /// <summary>
        /// Oznaka registra
        /// </summary>
        public string RegisterCode { get; set; }
        /// <summary>
        /// Datum dokumenta
        /// </summary>
        public DateTime? DocumentDate { get; set; }
        /// <summary>
        /// Interni broj ponude
        /// </summary>
        public string DocumentNumber { get; set; }
        /// <summary>
        /// Šifra kupca
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// Adresa za korespodenciju
        /// </summary>
        public string CorrespondenceAddressId { get; set; }
        /// <summary>
        /// Adresa dostave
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
        /// Depozit
        /// </summary>
        public IdCode Deposit { get; set; }
        /// <summary>
        /// Predmet
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// Oznaka valute (šifra) HRK,EUR
        /// </summary>
        public string Currency { get; set; }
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
        /// Šifra PDV-a
        /// </summary>
        public IdCode Vat { get; set; }
        /// <summary>
        /// Šifra PDV-a za troškove dostave
        /// </summary>
        public IdCode VatDeliveryCosts { get; set; }
        /// <summary>
        /// Šifra PDV-a za troškove pakiranja
        /// </summary>
        public IdCode VatPackagingCosts { get; set; }
        /// <summary>
        /// Uvjet otpreme
        /// </summary>
        public IdCode TransportReason { get; set; }
        /// <summary>
        /// Stavke dokumenta
        /// </summary>
        public List<OfferMovement> Movements { get; set; }
        /// <summary>
        /// Korisnički definirana polja
        /// </summary>
        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }
}
