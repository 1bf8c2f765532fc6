using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Features.V1.Classification;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

/// <summary>
/// Customer base command
/// </summary>
public class CustomerBaseCommand : Address, IRequest<string>
{
    /// <summary>
    /// number
    /// </summary>
    public long? Number { get; set; }
    
    /// <summary>
    /// addressId
    /// </summary>
    public string? AddressId { get; set; }
    
    /// <summary>
    /// legalform
    /// </summary>
    public Legalformtype? Legalform { get; set; }
    
    /// <summary>
    /// origin
    /// </summary>
    public Origintype? Origin { get; set; }
    
    /// <summary>
    /// vatCalculation
    /// </summary>
    public VatCalculationtype? VatCalculation { get; set; }
    
    /// <summary>
    /// agent
    /// </summary>
    public IdCode? Agent { get; set; }
    
    /// <summary>
    /// agent2
    /// </summary>
    public IdCode? Agent2 { get; set; }
    
    /// <summary>
    /// agent3
    /// </summary>
    public IdCode? Agent3 { get; set; }
    
    /// <summary>
    /// agent4
    /// </summary>
    public IdCode? Agent4 { get; set; }
    
    /// <summary>
    /// agent5
    /// </summary>
    public IdCode? Agent5 { get; set; }
    
    /// <summary>
    /// currency
    /// </summary>
    public string? Currency { get; set; }
    
    /// <summary>
    /// paymentMethod
    /// </summary>
    public IdCode? PaymentMethod { get; set; }
    
    /// <summary>
    /// shipmentMethod
    /// </summary>
    public IdCode? ShipmentMethod { get; set; }
    
    /// <summary>
    /// shipmentMedium
    /// </summary>
    public IdCode? ShipmentMedium { get; set; }
    
    /// <summary>
    /// vat
    /// </summary>
    public IdCode? Vat { get; set; }
    
    /// <summary>
    /// taxGroup
    /// </summary>
    public IdCode? TaxGroup { get; set; }
    
    /// <summary>
    /// customerIdInvoice
    /// </summary>
    public string? CustomerIdInvoice { get; set; }
    
    /// <summary>
    /// numberInvoiceCopies
    /// </summary>
    public int? NumberInvoiceCopies { get; set; }
    
    /// <summary>
    /// customerAccountNumber
    /// </summary>
    public string? CustomerAccountNumber { get; set; }
    
    /// <summary>
    /// account
    /// </summary>
    public IdCode? Account { get; set; }
    
    /// <summary>
    /// recipientCodePA
    /// </summary>
    public string? RecipientCodePA { get; set; }
    
    /// <summary>
    /// recipientCodeB2B
    /// </summary>
    public string? RecipientCodeB2B { get; set; }
    
    /// <summary>
    /// recipientCodeB2BPECMail
    /// </summary>
    public string? RecipientCodeB2BPECMail { get; set; }
    
    /// <summary>
    /// referenceAdministration
    /// </summary>
    public string? ReferenceAdministration { get; set; }
    
    /// <summary>
    /// splitPayment
    /// </summary>
    public bool? SplitPayment { get; set; }
    
    /// <summary>
    /// recipientSendElectronically
    /// </summary>
    public RecipientSendElectronicallytype? RecipientSendElectronically { get; set; }
    
    /// <summary>
    /// invoiceSendElectronically
    /// </summary>
    public bool? InvoiceSendElectronically { get; set; }
    
    /// <summary>
    /// invoiceSendElectronicallyViaPec
    /// </summary>
    public bool? InvoiceSendElectronicallyViaPec { get; set; }
    
    /// <summary>
    /// invoiceSendElectronicallyEmail
    /// </summary>
    public string? InvoiceSendElectronicallyEmail { get; set; }
    
    /// <summary>
    /// sendDemandsForPayments
    /// </summary>
    public bool? SendDemandsForPayments { get; set; }
    
    /// <summary>
    /// sendDemandsForPaymentsEmail
    /// </summary>
    public string? SendDemandsForPaymentsEmail { get; set; }
    
    /// <summary>
    /// sendDunnings
    /// </summary>
    public bool? SendDunnings { get; set; }
    
    /// <summary>
    /// sendDunningsEmail
    /// </summary>
    public string? SendDunningsEmail { get; set; }
    
    /// <summary>
    /// sendTicketsActivities
    /// </summary>
    public bool? SendTicketsActivities { get; set; }
    
    /// <summary>
    /// sendTicketsActivitiesEmail
    /// </summary>
    public string? SendTicketsActivitiesEmail { get; set; }
    
    /// <summary>
    /// birthday
    /// </summary>
    public DateTime? Birthday { get; set; }
    
    /// <summary>
    /// birthplace
    /// </summary>
    public string? Birthplace { get; set; }
    
    /// <summary>
    /// countryOfBirth
    /// </summary>
    public string? CountryOfBirth { get; set; }
    
    /// <summary>
    /// countryOfLegalAgent
    /// </summary>
    public string? CountryOfLegalAgent { get; set; }
    
    /// <summary>
    /// iban
    /// </summary>
    public string? Iban { get; set; }
    
    /// <summary>
    /// note
    /// </summary>
    public string? Note { get; set; }
    
    /// <summary>
    /// abbreviation
    /// </summary>
    public string? Abbreviation { get; set; }
    
    /// <summary>
    /// codeOld
    /// </summary>
    public string? CodeOld { get; set; }
    
    /// <summary>
    /// abc
    /// </summary>
    public string? Abc { get; set; }
    
    /// <summary>
    /// since
    /// </summary>
    public DateTime? Since { get; set; }
    
    /// <summary>
    /// printPriceOnDeliveryNote
    /// </summary>
    public PriceprintOnBillOfDeliverytype? PrintPriceOnDeliveryNote { get; set; }
    
    /// <summary>
    /// printRemainingOnInvoiceOrBill
    /// </summary>
    public int? PrintRemainingOnInvoiceOrBill { get; set; }
    
    /// <summary>
    /// partialDeliveryAllowed
    /// </summary>
    public int? PartialDeliveryAllowed { get; set; }
    
    /// <summary>
    /// dunningGroup
    /// </summary>
    public IdCode? DunningGroup { get; set; }
    
    /// <summary>
    /// creditLimit
    /// </summary>
    public decimal? CreditLimit { get; set; }
    
    /// <summary>
    /// noteOfFidoControl
    /// </summary>
    public string? NoteOfFidoControl { get; set; }
    
    /// <summary>
    /// freighter
    /// </summary>
    public IdCode? Freighter { get; set; }
    
    /// <summary>
    /// priceKey
    /// </summary>
    public IdCode? PriceKey { get; set; }
    
    /// <summary>
    /// priceList
    /// </summary>
    public string? PriceList { get; set; }
    
    /// <summary>
    /// deliveryCondition
    /// </summary>
    public IdCode? DeliveryCondition { get; set; }
    
    /// <summary>
    /// proposalDocument
    /// </summary>
    public ProposalDocumentType? ProposalDocument { get; set; }
    
    /// <summary>
    /// firstname
    /// </summary>
    public string? Firstname { get; set; }
    
    /// <summary>
    /// surname
    /// </summary>
    public string? Surname { get; set; }
    
    /// <summary>
    /// displayLineDiscounts
    /// </summary>
    public bool? DisplayLineDiscounts { get; set; }
    
    /// <summary>
    /// inactive
    /// </summary>
    public bool? Inactive { get; set; }
    
    /// <summary>
    /// lockedSince
    /// </summary>
    public DateTime? LockedSince { get; set; }
    
    /// <summary>
    /// openingHours
    /// </summary>
    public string? OpeningHours { get; set; }
    
    /// <summary>
    /// invoiceDiscount1
    /// </summary>
    public decimal? InvoiceDiscount1 { get; set; }
    
    /// <summary>
    /// invoiceDiscount2
    /// </summary>
    public decimal? InvoiceDiscount2 { get; set; }
    
    /// <summary>
    /// invoiceDiscount3
    /// </summary>
    public decimal? InvoiceDiscount3 { get; set; }
    
    /// <summary>
    /// invoiceDiscount4
    /// </summary>
    public decimal? InvoiceDiscount4 { get; set; }
    
    /// <summary>
    /// invoiceDiscount5
    /// </summary>
    public decimal? InvoiceDiscount5 { get; set; }
    
    /// <summary>
    /// reverseCharge
    /// </summary>
    public bool? ReverseCharge { get; set; }
    
    /// <summary>
    /// xInvoiceReferenceId
    /// </summary>
    public string? XInvoiceReferenceId { get; set; }
    
    /// <summary>
    /// xInvoiceEmail
    /// </summary>
    public string? XInvoiceEmail { get; set; }
    
    /// <summary>
    /// bank
    /// </summary>
    public IdCode? Bank { get; set; }
    
    /// <summary>
    /// saleBlockedFrom
    /// </summary>
    public DateTime? SaleBlockedFrom { get; set; }
    
    /// <summary>
    /// createDeliveryNoteBlocked
    /// </summary>
    public bool? CreateDeliveryNoteBlocked { get; set; }
    
    /// <summary>
    /// createOfferBlocked
    /// </summary>
    public bool? CreateOfferBlocked { get; set; }
    
    /// <summary>
    /// createOrderBlocked
    /// </summary>
    public bool? CreateOrderBlocked { get; set; }
    
    /// <summary>
    /// createInvoiceBlocked
    /// </summary>
    public bool? CreateInvoiceBlocked { get; set; }
    
    /// <summary>
    /// createTicketBlocked
    /// </summary>
    public bool? CreateTicketBlocked { get; set; }
    
    /// <summary>
    /// createPackingListBlocked
    /// </summary>
    public bool? CreatePackingListBlocked { get; set; }
    
    /// <summary>
    /// createCashReceiptBlocked
    /// </summary>
    public bool? CreateCashReceiptBlocked { get; set; }
    
    /// <summary>
    /// statistic
    /// </summary>
    public bool? Statistic { get; set; }
    
    /// <summary>
    /// excludeFromActualTaxation
    /// </summary>
    public bool? ExcludeFromActualTaxation { get; set; }
    
    /// <summary>
    /// entryCustomerSupplierList
    /// </summary>
    public EntryCustomerSupplierListType? EntryCustomerSupplierList { get; set; }
    
    /// <summary>
    /// calculateExpenses
    /// </summary>
    public bool? CalculateExpenses { get; set; }
    
    /// <summary>
    /// exemptFromStampTax
    /// </summary>
    public bool? ExemptFromStampTax { get; set; }
    
    /// <summary>
    /// chargeStampTax
    /// </summary>
    public ChargeStampTaxType? ChargeStampTax { get; set; }
    
    /// <summary>
    /// returnProductsAllowed
    /// </summary>
    public bool? ReturnProductsAllowed { get; set; }
    
    /// <summary>
    /// summaryInvoice
    /// </summary>
    public SummaryInvoiceType? SummaryInvoice { get; set; }
    
    /// <summary>
    /// invoicePeriod
    /// </summary>
    public InvoicePeriodtype? InvoicePeriod { get; set; }
    
    /// <summary>
    /// pricesIncludingVat
    /// </summary>
    public PricesIncludingVatType? PricesIncludingVat { get; set; }
    
    /// <summary>
    /// typeOfConsignment
    /// </summary>
    public TypeOfConsignmentType? TypeOfConsignment { get; set; }
    
    /// <summary>
    /// controlMinimumPrice
    /// </summary>
    public bool? ControlMinimumPrice { get; set; }
    
    /// <summary>
    /// electronicDispatchStatusQuery
    /// </summary>
    public ElectronicDispatchStatusQueryType? ElectronicDispatchStatusQuery { get; set; }
    
    /// <summary>
    /// electronicDispatchDateAnswerCustomer
    /// </summary>
    public DateTime? ElectronicDispatchDateAnswerCustomer { get; set; }
    
    /// <summary>
    /// electronicDispatchContactPerson
    /// </summary>
    public string? ElectronicDispatchContactPerson { get; set; }
    
    /// <summary>
    /// electronicDispatchSupportEmail
    /// </summary>
    public string? ElectronicDispatchSupportEmail { get; set; }
    
    /// <summary>
    /// electronicDispatchSafetyDataSheetEmail
    /// </summary>
    public string? ElectronicDispatchSafetyDataSheetEmail { get; set; }
    
    /// <summary>
    /// controlOpenItemsAndCreditLimits
    /// </summary>
    public bool? ControlOpenItemsAndCreditLimits { get; set; }
}

/// <summary>
/// Customer post command
/// </summary>
public class CustomerPostCommand : CustomerBaseCommand
{
    /// <summary>
    /// numberMin
    /// </summary>
    public long? NumberMin { get; set; }
    
    /// <summary>
    /// numberMax
    /// </summary>
    public long? NumberMax { get; set; }
    
    /// <summary>
    /// Additional fields
    /// </summary>
    public List<AdditionalFieldBase>? AdditionalFields { get; set; }
    
    /// <summary>
    /// Classifications
    /// </summary>
    public List<ClassificationV1Base>? Classifications { get; set; }
}

/// <summary>
/// Customer put command
/// </summary>
public class CustomerPutCommand : CustomerBaseCommand
{
    /// <summary>
    /// id
    /// </summary>
    public string? Id { get; set; }
}

/// <summary>
/// Customer patch command
/// </summary>
public class CustomerPatchCommand : CustomerBaseCommand
{
    /// <summary>
    /// id
    /// </summary>
    public string? Id { get; set; }
    
    /// <summary>
    /// Additional fields
    /// </summary>
    public List<AdditionalFieldPatchBase>? AdditionalFields { get; set; }
    
    /// <summary>
    /// Classifications
    /// </summary>
    public List<ClassificationV1PatchCommand>? Classifications { get; set; }
}

/// <summary>
/// Customer delete command
/// </summary>
public class CustomerDeleteCommand : IRequest<bool>
{
    /// <summary>
    /// id
    /// </summary>
    public string? Id { get; set; }
}
