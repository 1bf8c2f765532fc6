/*
 * Defines the data shape of a delivery note with no behaviour, only settable properties. The
 * header in DeliveryNoteDto carries dates, weights, expenses, totals and code references. It nests
 * the customer, the invoice customer and the shipping address as their own DTOs, and holds lists
 * of taxes, additional fields and movements. The customer and shipping-address DTOs repeat the
 * same address and contact fields. Only the customer carries a Number and Currency, and only the
 * shipping address carries a default flag.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

/// <summary>
/// Most reference properties are nullable, so a maintainer must treat any nested object or list as
/// possibly absent.
/// </summary>
public class DeliveryNoteDto
{
    public string? Id { get; set; }
    public string? DocumentId { get; set; }
    public string? Number { get; set; }
    public DateTime? DocumentDate { get; set; }
    public string? Language { get; set; }
    /// <summary>
    /// Weight and Volume are paired with separate integer unit codes, so a number is only
    /// meaningful together with its unit field.
    /// </summary>
    public int NumberPackages { get; set; }
    public double Weight { get; set; }
    public int WeightUnit { get; set; }
    public double Volume { get; set; }
    public int VolumeUnit { get; set; }
    public double ConversionRate { get; set; }
    public IdCode? Deposit { get; set; }
    /// <summary>
    /// This discount is nullable, while TotalInvoiceDiscount below is a plain decimal, so "not set"
    /// can be told apart only here.
    /// </summary>
    public decimal? AbsoluteInvoiceDiscount { get; set; }

    /// <summary>
    /// Customer and InvoiceCustomer share one type, so they can hold different parties with the
    /// same field layout.
    /// </summary>
    public DeliveryNoteCustomerDto? Customer { get; set; }
    public DeliveryNoteCustomerDto? InvoiceCustomer { get; set; }
    public DeliveryNoteShippingAddressDto? ShippingAddress { get; set; }
    public IdCodeDescription? Contact { get; set; }
    public IdCodeDescription? Agent { get; set; }
    public IdCodeDescription? Agent2 { get; set; }
    public IdCodeDescription? Currency { get; set; }

    /// <summary>
    /// The state type comes from the V0 feature namespace and is written fully qualified.
    /// </summary>
    public Features.V0.Documentstate.DocumentstateDto? DocumentState { get; set; }

    public IdCodeDescription? PaymentType { get; set; }
    public DateTime? PaymentFromDate { get; set; }
    public IdCodeDescription? Employee { get; set; }
    public string? Comment { get; set; }
    public string? Cig { get; set; }
    public string? Cup { get; set; }
    /// <summary>
    /// These expense and discount decimals are non-nullable and read as 0 when not set.
    /// </summary>
    public decimal DeliveryExpenses { get; set; }
    public decimal PackagingExpenses { get; set; }
    public decimal BankCharges { get; set; }
    public decimal TotalInvoiceDiscount { get; set; }
    public IdCode? Project { get; set; }
    public string? Rup { get; set; }
    public string? Dec { get; set; }
    /// <summary>
    /// Being a nullable bool, null here is distinct from false.
    /// </summary>
    public bool? IncludingVat { get; set; }
    public IdCode? InvoiceTemplate { get; set; }
    public IdCode? ShipmentMethod { get; set; }
    public IdCode? ShipmentMedium { get; set; }
    public IdCode? Freighter { get; set; }
    public IdCode? TransportReason { get; set; }
    public string? PackagingType { get; set; }
    public IdCode? DocumentGroup { get; set; }
    public IdCode? PriceKey { get; set; }
    public IdCode? DeliveryCondition { get; set; }
    public IdCode? DeliveryCondition2 { get; set; }
    public decimal? DeliveryConditionAmount { get; set; }
    public decimal? DeliveryConditionAmount2 { get; set; }
    /// <summary>
    /// Amount, AmountVat and AmountIncludingVat are stored independently; nothing here keeps them
    /// consistent.
    /// </summary>
    public decimal Amount { get; set; }
    public decimal AmountVat { get; set; }
    public decimal AmountIncludingVat { get; set; }
    public InvoiceEUType? InvoiceEuType { get; set; }
    public decimal? Payment { get; set; }

    public List<TaxSalesDto>? Taxes { get; set; }
    public List<AdditionalFieldDto>? Additionalfields { get; set; }
    /// <summary>
    /// A null list and an empty list are both possible and are not the same value.
    /// </summary>
    public List<DeliveryNoteMovementDto>? Movements { get; set; }
}

public class DeliveryNoteCustomerDto
{
    public string? Id { get; set; }

    /// <summary>
    /// The customer number is a long, unlike the string Id above.
    /// </summary>
    public long Number { get; set; }

    public string? Description { get; set; }

    public string? Optional { get; set; }

    public string? Street { get; set; }

    public string? StreetNumber { get; set; }

    public string? PostalCode { get; set; }

    public string? Town { get; set; }

    public string? Province { get; set; }

    public string? Country { get; set; }

    public List<Phonenumber>? Phone { get; set; }

    public List<Faxnumber>? Fax { get; set; }

    public List<Email>? Email { get; set; }

    public string? EmailPEC { get; set; }

    public string? Url { get; set; }

    public string? Language { get; set; }

    public IsoVatnumber? IsoVatNumber { get; set; }

    public string? TaxNumber { get; set; }

    public string? Currency { get; set; }
}

public class DeliveryNoteShippingAddressDto
{
    public string? Id { get; set; }

    /// <summary>
    /// This flag marks the address as the default and is non-nullable, so it reads false when
    /// unset.
    /// </summary>
    public bool DefaultShippingAddress { get; set; }

    public string? Description { get; set; }

    public string? Optional { get; set; }

    public string? Street { get; set; }

    public string? StreetNumber { get; set; }

    public string? PostalCode { get; set; }

    public string? Town { get; set; }

    public string? Province { get; set; }

    public string? Country { get; set; }

    public List<Phonenumber>? Phone { get; set; }

    public List<Faxnumber>? Fax { get; set; }

    public List<Email>? Email { get; set; }

    public string? EmailPEC { get; set; }

    public string? Url { get; set; }

    public string? Language { get; set; }

    public IsoVatnumber? IsoVatNumber { get; set; }

    public string? TaxNumber { get; set; }
}
