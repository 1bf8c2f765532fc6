/*
 * Plain data shapes for an offer, with no behaviour of their own. OfferDto is the header. It nests
 * a customer snapshot, a shipping address, a list of additional fields and a list of movement
 * rows. Reference-typed properties have no initializers, so they stay null until a caller assigns
 * them. Only the two decimal amounts and the default-shipping flag get explicit defaults. The
 * customer and shipping address repeat the same address and contact fields. The customer adds
 * Number and Currency, and the address adds the default flag.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
namespace CYNOVIK.MasterData.BL.Features.V1.Offer;

/// <summary>
/// Non-nullable strings such as Id and Number are still null after construction until assigned.
/// </summary>
public class OfferDto
{
    public string Id { get; set; }
    public string? DocumentId { get; set; }
    public string Number { get; set; }
    public DateTime? DocumentDate { get; set; }
    public OfferCustomerDto Customer { get; set; }
    public OfferShippingAddressDto ShippingAddress { get; set; }
    /// <summary>
    /// Currency here is an IdCodeDescription, while OfferCustomerDto.Currency is a plain string, so
    /// copying between them needs a conversion.
    /// </summary>
    public IdCodeDescription Currency { get; set; }
    public DateTime? DeliveryDate { get; set; }     
    public IdCodeDescription Agent { get; set; }
    public IdCodeDescription Agent2 { get; set; }
    /// <summary>
    /// DeliveryCondition, TransportReason and the two shipment properties use IdCode, which has no
    /// description, unlike Agent or Currency.
    /// </summary>
    public IdCode DeliveryCondition { get; set; }
    
    /// <summary>
    ///  Modalità di pagamento
    /// </summary>
    public IdCodeDescription PaymentType { get; set; }
    public IdCode TransportReason { get; set; }
    /// <summary>
    /// The explicit zero matches decimal's own default, so an unsupplied amount reads as 0 rather
    /// than as missing.
    /// </summary>
    public decimal DeliveryConditionAmount { get; set; } = 0;
    public decimal InvoiceAbsoluteDiscountAmount { get; set; } = 0;
    public string? Cig { get; set; }
    public string? Cup { get; set; }
    public DateTime? CustomerRequestDate { get; set; }
    public string? CustomerRequestNumber { get; set; }
    public DateTime? DesiredDate { get; set; }
    public IdCode ShipmentMedium { get; set; }
    public IdCode ShipmentMethod { get; set; }

    /// <summary>
    /// The type is written out in full because the AdditionalField namespace has no using here.
    /// </summary>
    public List<CYNOVIK.MasterData.BL.Features.V1.AdditionalField.AdditionalFieldDto> Additionalfields { get; set; }
    /// <summary>
    /// Movements is null, not empty, when unassigned, so callers must check it before iterating.
    /// </summary>
    public List<OffermovementDto> Movements { get; set; }
}

public class OfferCustomerDto
{
    public string Id { get; set; }
    /// <summary>
    /// The customer Number is a long, while the offer's Number is a string.
    /// </summary>
    public long Number { get; set; }
    public string Description { get; set; }
    public string Description2 { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    public List<Email> Email { get; set; }
    public string EmailPEC { get; set; }
    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatNumber { get; set; }
    public string TaxNumber { get; set; }
    public string Currency { get; set; }
}

public class OfferShippingAddressDto
{
    public string Id { get; set; }
    public bool DefaultShippingAddress { get; set; } = false;
    public string Description { get; set; }
    public string Description2 { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    public List<Email> Email { get; set; }
    public string EmailPEC { get; set; }
    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatNumber { get; set; }
    public string TaxNumber { get; set; }
}

public class OffermovementDto
{
    public string Id { get; set; }
    public string OfferId { get; set; }
    public int Position { get; set; }
    public IdCode Article { get; set; }
    public IdCode MeasurementUnit { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Quantity and both discounts are double while Price and Amount are decimal, so arithmetic
    /// mixing them needs an explicit cast.
    /// </summary>
    public double Quantity { get; set; }
    public decimal Price { get; set; }
    public double Discount1 { get; set; }
    public double Discount2 { get; set; }
    public decimal Amount { get; set; }
    public string Note { get; set; }
    public string Tip { get; set; }
}
