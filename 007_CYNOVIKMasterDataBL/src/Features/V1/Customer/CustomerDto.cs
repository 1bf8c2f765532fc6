/*
 * Carries one customer record as a property bag with no logic. It extends Address, so the address
 * fields come from that base type, and it adds identifiers, agents, billing, dispatch, blocking
 * and audit settings, plus nested lists of additional fields and classifications. CustomerQuery
 * declares a list of these as its reply. Nullable value types let a property stay unset as null,
 * while plain bool, long and non-nullable enum properties fall back to false, 0 or the enum's zero
 * member.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

public class CustomerDto : Address
{
    public string Id { get; set; }
    public string CompanyId { get; set; }
    /// <summary>
    /// Number is a plain long, so a record whose number was never set reads as 0 rather than null.
    /// </summary>
    public long Number { get; set; }
    public string AddressId { get; set; }
    public Legalformtype? Legalform { get; set; }
    public Origintype? Origin { get; set; }
    public VatCalculationtype? VatCalculation { get; set; }
    /// <summary>
    /// Agent through Agent5 are five separate slots of the same IdCodeDescription type, each null
    /// when not set, so adding a sixth agent means adding a new property.
    /// </summary>
    public IdCodeDescription Agent { get; set; }
    public IdCodeDescription Agent2 { get; set; }
    public IdCodeDescription Agent3 { get; set; }
    public IdCodeDescription Agent4 { get; set; }
    public IdCodeDescription Agent5 { get; set; }
    public string Currency { get; set; }
    /// <summary>
    /// References such as PaymentMethod use IdCode, while the agents and CompanyGroup use
    /// IdCodeDescription; keep each property's type when mapping values in or out.
    /// </summary>
    public IdCode PaymentMethod { get; set; }
    public IdCode ShipmentMethod { get; set; }
    public IdCode ShipmentMedium { get; set; }
    public IdCode Vat { get; set; }
    public IdCode TaxGroup { get; set; }
    public string CustomerIdInvoice { get; set; }
    public int? NumberInvoiceCopies { get; set; }
    public string CustomerAccountNumber { get; set; }
    public IdCode Account { get; set; }
    public string RecipientCodePA { get; set; }
    public string RecipientCodeB2B { get; set; }
    public string RecipientCodeB2BPECMail { get; set; }
    public string ReferenceAdministration { get; set; }
    public bool? SplitPayment { get; set; }

    /// <summary>
    /// Like ProposalDocument and FidoCheck, but unlike most enum properties here, this one is not
    /// nullable, so an unset value reads as the enum's zero member instead of null.
    /// </summary>
    public RecipientSendElectronicallytype RecipientSendElectronically { get; set; }

    public bool? InvoiceSendElectronically { get; set; }
    public bool? InvoiceSendElectronicallyViaPec { get; set; }
    public string InvoiceSendElectronicallyEmail { get; set; }
    public bool? SendDemandsForPayments { get; set; }
    public string SendDemandsForPaymentsEmail { get; set; }
    public bool? SendDunnings { get; set; }
    public string SendDunningsEmail { get; set; }
    public bool? SendTicketsActivities { get; set; }
    public string SendTicketsActivitiesEmail { get; set; }
    public DateTime? Birthday { get; set; }
    public string Birthplace { get; set; }
    public string CountryOfBirth { get; set; }
    public string CountryOfLegalAgent { get; set; }
    public string Iban { get; set; }
    public string Note { get; set; }
    public string Abbreviation { get; set; }
    public string CodeOld { get; set; }
    public string Abc { get; set; }
    public DateTime? Since { get; set; }
    public PriceprintOnBillOfDeliverytype? PrintPriceOnDeliveryNote { get; set; }
    public int? PrintRemainingOnInvoiceOrBill { get; set; }
    public int? PartialDeliveryAllowed { get; set; }
    public IdCode DunningGroup { get; set; }
    public decimal? CreditLimit { get; set; }
    public string NoteOfFidoControl { get; set; }
    public IdCode Freighter { get; set; }
    public IdCode PriceKey { get; set; }
    public string PriceList { get; set; }
    public IdCode DeliveryCondition { get; set; }
    public ProposalDocumentType ProposalDocument { get; set; }
    public string Firstname { get; set; }
    public string Surname { get; set; }
    public FidoCheckType FidoCheck { get; set; }
    public string FidoCheckInfo { get; set; }
    public DateTime? SaleBlockedFrom { get; set; }
    /// <summary>
    /// These flags and the Create...Blocked flags below are plain bool, so false is both the
    /// default and the unset state; they cannot express "not given" the way the nullable bool?
    /// flags can.
    /// </summary>
    public bool DisplayLineDiscounts { get; set; }
    public bool CreateDeliveryNoteBlocked { get; set; }
    public IdCode User { get; set; }
    /// <summary>
    /// Inactive is a non-nullable bool, while CustomerBaseQuery carries a nullable Active; the two
    /// use opposite wording and different nullability, so check both when mapping one onto the
    /// other.
    /// </summary>
    public bool Inactive { get; set; }
    public DateTime? LockedSince { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public string OpeningHours { get; set; }
    /// <summary>
    /// Five separate discount slots, each null when not set.
    /// </summary>
    public decimal? InvoiceDiscount1 { get; set; }
    public decimal? InvoiceDiscount2 { get; set; }
    public decimal? InvoiceDiscount3 { get; set; }
    public decimal? InvoiceDiscount4 { get; set; }
    public decimal? InvoiceDiscount5 { get; set; }
    public bool ReverseCharge { get; set; }
    public string XInvoiceReferenceId { get; set; }
    public string XInvoiceEmail { get; set; }
    public IdCodeDescription CompanyGroup { get; set; }
    public IdCode Bank { get; set; }
    public bool CreateOfferBlocked { get; set; }
    public bool CreateOrderBlocked { get; set; }
    public bool CreateInvoiceBlocked { get; set; }
    public bool CreateTicketBlocked { get; set; }
    public bool CreatePackingListBlocked { get; set; }
    public bool CreateCashReceiptBlocked { get; set; }
    public bool? Statistic { get; set; }
    public bool? ExcludeFromActualTaxation { get; set; }
    public EntryCustomerSupplierListType? EntryCustomerSupplierList { get; set; }
    public bool? CalculateExpenses { get; set; }
    public bool? ExemptFromStampTax { get; set; }
    public ChargeStampTaxType? ChargeStampTax { get; set; }
    public bool? ReturnProductsAllowed { get; set; }
    public SummaryInvoiceType? SummaryInvoice { get; set; }
    public InvoicePeriodtype? InvoicePeriod { get; set; }
    public PricesIncludingVatType? PricesIncludingVat { get; set; }
    public TypeOfConsignmentType? TypeOfConsignment { get; set; }
    public bool? ControlMinimumPrice { get; set; }
    public ElectronicDispatchStatusQueryType? ElectronicDispatchStatusQuery { get; set; }
    public DateTime? ElectronicDispatchDateAnswerCustomer { get; set; }
    public string ElectronicDispatchContactPerson { get; set; }
    public string ElectronicDispatchSupportEmail { get; set; }
    public string ElectronicDispatchSafetyDataSheetEmail { get; set; }
    public bool? ControlOpenItemsAndCreditLimits { get; set; }
    /// <summary>
    /// Both lists stay null unless a caller assigns them, because nothing here creates them, so
    /// check for null before adding items or iterating.
    /// </summary>
    public List<AdditionalFieldDto> Additionalfields { get; set; }
    public List<ClassificationDto> Classifications { get; set; }
}
