/*
 * Defines the data shapes for reading sales orders. OrderDto carries an order's header, nested
 * customer, invoice-customer and shipping-address records, totals, taxes, additional fields and
 * movement lines. Three MediatR requests share one set of filters from OrderBaseQuery and differ
 * only in the reply they expect: OrderQuery full OrderDto objects, OrderListQuery a list of
 * IdCodeDescription entries, and OrderCountQuery a single long. Every type here holds data only,
 * with no filtering or mapping logic.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    /// <summary>
    /// Reference-typed properties initialised with null! still start out null, because the
    /// initializer only silences nullable warnings. A mapper that leaves one unset therefore hands
    /// consumers a null despite the non-nullable type.
    /// </summary>
    public class OrderDto
    {
        public string Id { get; set; } = null!;
        public string DocumentId { get; set; } = null!;
        public string Number { get; set; } = null!;
        /// <summary>
        /// Nullable dates keep an unset date apart from a real one, so consumers must check
        /// HasValue rather than compare against default(DateTime).
        /// </summary>
        public DateTime? DocumentDate { get; set; }
        public OrderCustomerDto Customer { get; set; } = null!;
        public OrderCustomerDto InvoiceCustomer { get; set; } = null!;
        public OrderShippingAddressDto ShippingAddress { get; set; } = null!;
        public IdCodeDescription Contact { get; set; } = null!;
        public IdCodeDescription Agent { get; set; } = null!;
        public IdCodeDescription Agent2 { get; set; } = null!;
        public IdCodeDescription Currency { get; set; } = null!;
        public DocumentStateDto DocumentState { get; set; } = null!;
        public bool Done { get; set; }
        public IdCodeDescription PaymentType { get; set; } = null!;
        public DateTime? PaymentFromDate { get; set; }
        public IdCodeDescription Employee { get; set; } = null!;
        public DateTime? DeliveryDate { get; set; }
        public DateTime? DesiredDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public string Comment { get; set; } = null!;
        public DateTime? CustomerOrderDate { get; set; }
        public string CustomerOrderNumber { get; set; } = null!;
        public string Subject { get; set; } = null!;
        public string Cig { get; set; } = null!;
        public string Cup { get; set; } = null!;
        /// <summary>
        /// Each expense, charge and discount comes as a pair of a net figure and a VatIncluded
        /// figure, held as decimal so money values avoid binary rounding.
        /// </summary>
        public decimal DeliveryExpenses { get; set; }
        public decimal DeliveryExpensesVatIncluded { get; set; }
        public decimal PackagingExpenses { get; set; }
        public decimal PackagingExpensesVatIncluded { get; set; }
        public decimal BankCharges { get; set; }
        public decimal BankChargesVatIncluded { get; set; }
        public decimal TotalInvoiceDiscount { get; set; }
        public decimal TotalInvoiceDiscountVatIncluded { get; set; }
        public IdCode Project { get; set; } = null!;
        public string Rup { get; set; } = null!;
        public string Dec { get; set; } = null!;
        public int? PartialDeliveryAllowed { get; set; }
        /// <summary>
        /// Three-state flag: null means no value was supplied, which is distinct from false.
        /// </summary>
        public bool? IncludingVat { get; set; }
        public IdCode Register { get; set; } = null!;
        public IdCode ShipmentMethod { get; set; } = null!;
        public IdCode ShipmentMedium { get; set; } = null!;
        public IdCode Freighter { get; set; } = null!;
        public IdCode TransportReason { get; set; } = null!;
        public string PackagingType { get; set; } = null!;
        public decimal Amount { get; set; }
        public decimal AmountVat { get; set; }
        public decimal AmountIncludingVat { get; set; }
        /// <summary>
        /// Quantities, weight, volume and the conversion rate use double rather than decimal, so
        /// exact equality checks on them can fail over tiny rounding differences.
        /// </summary>
        public double QuantityDelivered { get; set; }
        public string Language { get; set; } = null!;
        public int NumberPackages { get; set; }
        public double Weight { get; set; }
        public int WeightUnit { get; set; }
        public double Volume { get; set; }
        public int VolumeUnit { get; set; }
        public double ConversionRate { get; set; }
        public IdCode Deposit { get; set; } = null!;
        public decimal? AbsoluteInvoiceDiscount { get; set; }
        public IdCode DocumentGroup { get; set; } = null!;
        public IdCode PriceKey { get; set; } = null!;
        public IdCode DeliveryCondition { get; set; } = null!;
        public IdCode DeliveryCondition2 { get; set; } = null!;
        public decimal? DeliveryConditionAmount { get; set; }
        public decimal? DeliveryConditionAmount2 { get; set; }
        public InvoiceEUType? InvoiceEuType { get; set; }
        public decimal? Payment { get; set; }
        public List<Common.Dtos.TaxSalesDto> Taxes { get; set; } = null!;
        public List<AdditionalField.AdditionalFieldDto> Additionalfields { get; set; } = null!;
        /// <summary>
        /// The element type is the one OrderMovementQueryHandler returns, so that handler's result
        /// list can be assigned here without conversion.
        /// </summary>
        public List<OrderMovementDto> Movements { get; set; } = null!;
    }

    /// <summary>
    /// Customer record embedded in an order, used for both Customer and InvoiceCustomer. Unlike the
    /// shipping address it has a numeric Number and a Currency, and its phone, fax and email lists
    /// hold value objects rather than bare strings.
    /// </summary>
    public class OrderCustomerDto
    {
        public string Id { get; set; } = null!;
        public long Number { get; set; }
        public string Description { get; set; } = null!;
        public string Description2 { get; set; } = null!;
        public string Street { get; set; } = null!;
        public string StreetNumber { get; set; } = null!;
        public string PostalCode { get; set; } = null!;
        public string Town { get; set; } = null!;
        public string Province { get; set; } = null!;
        public string Country { get; set; } = null!;
        public List<Phonenumber> Phone { get; set; } = null!;
        public List<Faxnumber> Fax { get; set; } = null!;
        public List<Email> Email { get; set; } = null!;
        public string EmailPEC { get; set; } = null!;
        public string Url { get; set; } = null!;
        public string Language { get; set; } = null!;
        public IsoVatnumber IsoVatNumber { get; set; } = null!;
        public string TaxNumber { get; set; } = null!;
        public string Currency { get; set; } = null!;
    }

    /// <summary>
    /// Carries the same address and contact fields as OrderCustomerDto, adds the
    /// DefaultShippingAddress flag, and has no Number or Currency.
    /// </summary>
    public class OrderShippingAddressDto
    {
        public string Id { get; set; } = null!;
        public bool DefaultShippingAddress { get; set; }
        public string Description { get; set; } = null!;
        public string Description2 { get; set; } = null!;
        public string Street { get; set; } = null!;
        public string StreetNumber { get; set; } = null!;
        public string PostalCode { get; set; } = null!;
        public string Town { get; set; } = null!;
        public string Province { get; set; } = null!;
        public string Country { get; set; } = null!;
        public List<Phonenumber> Phone { get; set; } = null!;
        public List<Faxnumber> Fax { get; set; } = null!;
        public List<Email> Email { get; set; } = null!;
        public string EmailPEC { get; set; } = null!;
        public string Url { get; set; } = null!;
        public string Language { get; set; } = null!;
        public IsoVatnumber IsoVatNumber { get; set; } = null!;
        public string TaxNumber { get; set; } = null!;
    }

    /// <summary>
    /// Filters shared by all three order requests, so adding a property here makes it available to
    /// every one of them at once. Each date bound is nullable, so either end of a range can be left
    /// open.
    /// </summary>
    public class OrderBaseQuery
    {
        public string Id { get; set; } = null!;
        public string DokId { get; set; } = null!;
        public DateTime? From { get; set; }
        public DateTime? Until { get; set; }
        public DateTime? DeliveryFrom { get; set; }
        public DateTime? DeliveryUntil { get; set; }
        public OrderStateForRequest? State { get; set; }
        /// <summary>
        /// The only string filter declared nullable, so leaving it out is expected. The other
        /// string filters also start as null through null!.
        /// </summary>
        public string? AdditionalWhere { get; set; }
    }

    /// <summary>
    /// Expects the full OrderDto objects in reply.
    /// </summary>
    public class OrderQuery : OrderBaseQuery, IRequest<List<OrderDto>>
    {
    }

    /// <summary>
    /// Uses the same filters as OrderQuery but expects only IdCodeDescription entries in reply.
    /// </summary>
    public class OrderListQuery : OrderBaseQuery, IRequest<List<IdCodeDescription>>
    {
    }

    /// <summary>
    /// Uses the same filters but expects a single long in reply instead of a list.
    /// </summary>
    public class OrderCountQuery : OrderBaseQuery, IRequest<long>
    {
    }
}
