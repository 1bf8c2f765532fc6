/*
 * Carries offer data between layers: each OfferDto is one offer header that embeds the customer,
 * shipping address, currency and shipment DTOs by value, plus a list of OffermovementDto line
 * items. OfferQuery is the MediatR request that asks for such offers, and whichever handler is
 * registered for it answers with a List<OfferDto>. These classes hold no logic, only settable
 * properties.
 */
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Currency;
using CYNOVIK.MasterData.BL.Features.Customer;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.Shipmentmedium;
using CYNOVIK.MasterData.BL.Features.Shipmentmethod;
using CYNOVIK.MasterData.BL.Features.ShippingAddress;

using MediatR;

using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Offer
{
    public class OfferDto
    {
        public string Id { get; set; }
        public string DocumentId { get; set; }
        public string Number { get; set; }
        public DateTime? Documentdate { get; set; }
        public CustomerDto Customer { get; set; }
        public ShippingAddressDto Shippingaddress { get; set; }
        public CurrencyDto Currency { get; set; }
        public DateTime? Deliverydate { get; set; }
        public string State { get; set; }
        public string AgentId { get; set; }
        public string AgentId2 { get; set; }
        public string DeliveryConditionId { get; set; }
        public string PaymentmethodId { get; set; }
        public decimal DeliveryConditionAmount { get; set; }
        public decimal InvoiceAbsoluteDiscountAmount { get; set; }
        public string? Cig { get; set; }
        public string? Cup { get; set; }
        public DateTime? CustomerRequestDate { get; set; }
        public string CustomerRequestNumber { get; set; }
        public DateTime? DesiredDate { get; set; }
        public ShipmentmediumDto Shipmentmedium { get; set; }
        public ShipmentmethodDto Shipmentmethod { get; set; }
        /// <summary>
        /// No initializer, so this stays null until a mapper or caller assigns a list; consumers
        /// must handle null as well as empty.
        /// </summary>
        public List<OffermovementDto> Movements { get; set; }
    }

    public class OffermovementDto
    {
        public string Id { get; set; }
        public string OfferId { get; set; }
        public int Position { get; set; }
        public ArticleDto Article { get; set; }
        public string Description { get; set; }
        public MeasurementUnitDto MeasurementUnit { get; set; }
        /// <summary>
        /// Quantity, Price, the discounts and Amount are double, unlike the decimal amounts on
        /// OfferDto, so moving values between them needs an explicit conversion. Amount is not
        /// computed here; it holds whatever was assigned.
        /// </summary>
        public double Quantity { get; set; }
        public double Price { get; set; }
        public double Discount1 { get; set; }
        public double Discount2 { get; set; }
        public double Amount { get; set; }
        public string? Note { get; set; }
        public string? Tip { get; set; }

    }

    /// <summary>
    /// Sending this through MediatR routes it to the one handler for
    /// IRequest&lt;List&lt;OfferDto&gt;&gt;; Id and DokId are passed through unvalidated.
    /// </summary>
    public class OfferQuery : IRequest<List<OfferDto>>
    {
        public string Id { get; set; }
        public string DokId { get; set; }
    }

}
