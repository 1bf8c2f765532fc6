/*
 * Plain property bags for an order as returned by the V0 order query. OrderDto holds header
 * fields, charge amounts and a movement list. It nests a customer and a shipping address object,
 * along with agent, currency, document state, payment type and employee DTOs from sibling
 * features. No type has logic or constructors, so every reference property stays null and every
 * number stays zero until something assigns it.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Agent;
using CYNOVIK.MasterData.BL.Features.V0.Currency;
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Features.V0.PaymentType;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Order;

/// <summary>
/// Item type of OrderQuery's result list. The customer and shipping address are embedded as
/// objects, while InvoiceCarrierId and ContactId are held only as string ids.
/// </summary>
public class OrderDto
{
    public string Id { get; set; }
    public string DocumentId { get; set; }
    public string Number { get; set; }
    /// <summary>
    /// Every date in this class is nullable, so an unset date reads as null rather than
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? Documentdate { get; set; }
    public OrderCustomerDto Customer { get; set; }
    public string InvoiceCarrierId { get; set; }
    public OrderShippingAddressDto Shippingaddress { get; set; }
    public string ContactId { get; set; }
    public AgentDto Agent { get; set; }
    public CurrencyDto Currency { get; set; }
    public DocumentstateDto Documentstate { get; set; }
    public PaymentTypeDto PaymentType { get; set; }
    public EmployeeDto ResponsiblePerson { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public DateTime? DesiredDate { get; set; }
    public DateTime? ConfirmationDate { get; set; }
    public string Comment { get; set; }
    public DateTime? Customerorderdate { get; set; }
    public string Customerordernumber { get; set; }
    public string Subject { get; set; }
    public string Cig { get; set; }
    public string Cup { get; set; }
    /// <summary>
    /// Each charge comes as a pair of non-nullable decimals, one plain and one VatIncluded. Nothing
    /// here keeps the two consistent, so whatever fills the DTO must set both.
    /// </summary>
    public decimal DeliveryExpenses { get; set; }
    public decimal DeliveryExpensesVatIncluded { get; set; }
    public decimal PackagingExpenses { get; set; }
    public decimal PackagingExpensesVatIncluded { get; set; }
    public decimal BankCharges { get; set; }
    public decimal BankChargesVatIncluded { get; set; }
    public decimal TotalInvoiceDiscount { get; set; }
    public decimal TotalInvoiceDiscountVatIncluded { get; set; }
    /// <summary>
    /// There is no initializer, so this is null unless assigned, and code iterating it must check
    /// for that.
    /// </summary>
    public List<OrderMovementDto> Movements { get; set; }

}

public class OrderCustomerDto
{
    public string Id { get; set; }
    public long Number { get; set; }
    public string Description { get; set; }
    public string Optional { get; set; }
    public string Street { get; set; }
    public string Streetnumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    /// <summary>
    /// The type is fully qualified because inside this class the property named Email would hide
    /// the value object type of the same name.
    /// </summary>
    public List<BL.Common.ValueObjects.Email> Email { get; set; }
    public string EmailPEC { get; set; }
    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatnumber { get; set; }
    public string Taxnumber { get; set; }
    public string Currency { get; set; }
    public string Note { get; set; }
    public FidoCheckType FidoCheck { get; set; }
    public string FidoCheckInfo { get; set; }
    public DateTime? SaleBlockedFrom { get; set; }
    public bool CreateDeliveryNoteBlocked { get; set; }
}

/// <summary>
/// Repeats the customer's address and contact fields without the number, currency, note, FidoCheck
/// and blocking fields, and adds a default-address flag and an area classification id.
/// </summary>
public class OrderShippingAddressDto
{
    public string Id { get; set; }
    public bool DefaultShippingAddress { get; set; }
    public string Description { get; set; }
    public string Optional { get; set; }
    public string Street { get; set; }
    public string Streetnumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    public List<BL.Common.ValueObjects.Email> Email { get; set; }
    public string EmailPEC { get; set; }
    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatnumber { get; set; }
    public string Taxnumber { get; set; }
    public string AreaClassificationId { get; set; }
}
