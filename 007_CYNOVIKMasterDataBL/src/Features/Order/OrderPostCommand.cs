/*
 * Defines the MediatR request for creating an order, together with the response shared with
 * patching. OrderPostCommand holds the header data, a list of Ordermovement lines and a list of
 * OrderAdditionalfield code/value pairs, and each line can carry its own OptionfieldDto entries. A
 * handler answers with OrderResponse, which OrderPatchCommand also uses as its result.
 */
using MediatR;

using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;

namespace CYNOVIK.MasterData.BL.Features.Order;

/// <summary>
/// Result shared by OrderPostCommand and OrderPatchCommand: the order's ids, its number and a
/// Warning string.
/// </summary>
public class OrderResponse
{
    public string OrderId { get; set; }
    public string DocumentId { get; set; }
    public string OrderNumber { get; set; }
    public string Warning { get; set; }
}

/// <summary>
/// Several header values come as an id plus a second text field (ShippingmethodId/Shippingmethod,
/// DocumentStateId/DocumentStateCode, EmployeeId/Employee); this class holds both as plain strings
/// and checks neither.
/// </summary>
public class OrderPostCommand : IRequest<OrderResponse>
{
    public string   RegisterId { get; set; }
    public string   RegisterCode { get; set; }
    /// <summary>
    /// Documentdate is a non-nullable DateTime, so if a caller leaves it out it stays at
    /// DateTime.MinValue rather than null, unlike the optional dates below.
    /// </summary>
    public DateTime Documentdate { get; set; }
    public string   CustomerId { get; set; }
    public string   CustomerId_invoicecarrier { get; set; }
    public string   ShippingAddressId { get; set; }
    public string   ContactId { get; set; }
    public string   ShippingmethodId { get; set; }
    public string   Shippingmethod { get; set; }

    public string   ShipmentmediumId { get; set; }
    public string   Shipmentmedium { get; set; }

    public string       PaymentmethodId { get; set; }
    public string       Paymentmethod { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public DateTime? DesiredDate { get; set; }
    public DateTime? ConfirmationDate { get; set; }
    public DateTime? CustomerOrderDate { get; set; }      //der erfasst wird
    public string       CustomerOrderNumber { get; set; }
    public string       Comment { get; set; }
    public string   DocumentStateId { get; set; }
    public string   DocumentStateCode { get; set; }
    public string   DocumentGroup { get; set; }
    /// <summary>
    /// Amount and flag fields are nullable, so a missing value stays null and can be told apart
    /// from zero or false.
    /// </summary>
    public decimal? AbsoluteInvoiceDiscount { get; set; }
    public bool?    PriceIncludingVat { get; set; }           //Preis inkl. Mwst.
    public string   DepositId { get; set; }
    public string   Deposit { get; set; }
    public string   AgentId { get; set; }
    public string   PreiskeyId { get; set; }
    public string   CurrencyId { get; set; }
    public string   EmployeeId { get; set; }
    public string   Employee { get; set; }
    public string   DeliveryConditionId { get; set; }
    public string       DeliveryConditionId2 { get; set; }
    public decimal? DeliveryConditionAmount { get; set; }
    public decimal? DeliveryConditionAmount2 { get; set; }
    public string   FreigtherId { get; set; }
    public string   Freigther { get; set; }
    public string   TransportReasonId { get; set; }
    public string   Language { get; set; }
    public InvoiceEUType? InvoiceTypeEU { get; set; }

    public decimal? Payment { get; set; } //Vorauszahungsbetrag
    public string   Subject { get; set; } //Betreff - Invoice, Order
    public string   Cig { get; set; } // CIG - Invoice
    public string   Cup { get; set; } // CUP - Invoice
    /// <summary>
    /// Order lines; as a reference-type list this stays null if the caller sends none.
    /// </summary>
    public List<Ordermovement> Ordermovements { get; set; }

    public List<OrderAdditionalfield> Additionalfields { get; set; }
}

/// <summary>
/// One order line, named by ArticleId or ArticleCode, with its quantity, optional price and price
/// unit, five discount values, VAT, account and cost codes, and its own state, shipment medium and
/// shipment method.
/// </summary>
public class Ordermovement
{
    public string           ArticleId { get; set; }
    public string           ArticleCode { get; set; }
    public string           Description { get; set; }
    public string           Additional { get; set; }
    public int?             Position { get; set; }
    /// <summary>
    /// Quantity is the only non-nullable number on the line, so an omitted quantity reads as 0.
    /// </summary>
    public decimal          Quantity { get; set; }

    public decimal?  Price { get; set; }
    public int?      PriceUnit { get; set; }

    public decimal?  Discount1  { get; set; }
    public decimal?  Discount2  { get; set; }
    public decimal?  Discount3  { get; set; }
    public decimal?  Discount4  { get; set; }
    public decimal?  Discount5  { get; set; }

    public bool?                        PriceIncludingVat { get; set; }
    public MaterialDiscountType?        MaterialDiscount { get; set; }

    public int? PriceOrigin { get; set; }  

    public string VatId { get; set; }
    public string VatCode { get; set; }
    public string AccountCode { get; set; }
    public string CostLevelCode { get; set; }
    public string CostTypeCode { get; set; }
    public string Note { get; set; }
    public string       DocumentStateId { get; set; }
    public string       DocumentStateCode { get; set; }
    public string       ShipmentmediumId { get; set; }
    public string       Shipmentmedium { get; set; }
    public string   ShipmentmethodId { get; set; }
    public string   Shipmentmethod { get; set; }
    
    /// <summary>
    /// Option field values for this line, using the OptionfieldDto type from the option field
    /// feature.
    /// </summary>
    public List<OptionfieldDto> Optionfields { get; set; }
}

/// <summary>
/// Extra header value addressed by DefinitionCode, with the value kept as a string whatever its
/// type.
/// </summary>
public class OrderAdditionalfield
{
    public string   DefinitionCode { get; set; }
    public string   Value { get; set; }
}
