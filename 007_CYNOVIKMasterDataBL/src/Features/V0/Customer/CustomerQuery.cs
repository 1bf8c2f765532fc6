/*
 * Defines a MediatR request for full customer records and the record type returned for each match.
 * CustomerDto is a flat set of settable members covering identity, address, contact lists, tax,
 * payment, delivery, invoicing and audit data, with no logic of its own. CustomerQuery holds the
 * request's inputs, almost all nullable so each can stay unset. Its response type is
 * List<CustomerDto>.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer
{
    /// <summary>
    /// Nothing here validates or derives values, so the code that fills an instance decides which
    /// members are set.
    /// </summary>
    public class CustomerDto
    {
        public string? Id { get; set; }
        public string? CompanyId { get; set; }
        /// <summary>
        /// This is a non-nullable long, so an unfilled Number reads as 0 rather than null, unlike
        /// the string ids around it.
        /// </summary>
        public long Number { get; set; }
        public string? AddressId { get; set; }
        public string? Description { get; set; }
        public string? Optional { get; set; }
        public string? Salutation { get; set; }
        public string? LetterSalutation { get; set; }
        public string? Street { get; set; }
        public string? Streetnumber { get; set; }
        public string? PostalCode { get; set; }
        public string? Town { get; set; }
        public string? Province { get; set; }
        public string? District { get; set; }
        public string? Building { get; set; }
        public string? ProvinceInternational { get; set; }
        public string? Country { get; set; }
        /// <summary>
        /// Phone, Fax and Email are declared non-nullable but have no initializer, so a new
        /// instance holds null in each list until something assigns it. Check for null before
        /// iterating.
        /// </summary>
        public List<Phonenumber> Phone { get; set; }
        public List<Faxnumber> Fax { get; set; }
        public List<Email> Email { get; set; }
        public string? EmailPEC { get; set; }
        public string? Url { get; set; }
        public string? Language { get; set; }
        public IsoVatnumber IsoVatnumber { get; set; }
        public string? Taxnumber { get; set; }
        /// <summary>
        /// Legalform, Origin and VatCalculation are nullable, so a record can hold no value for
        /// them.
        /// </summary>
        public Legalformtype? Legalform { get; set; }
        public Origintype? Origin { get; set; }
        public VatCalculationtype? VatCalculation { get; set; }
        public string? Agent { get; set; }
        public string? AgentName { get; set; }
        public string? Currency { get; set; }
        public string? Paymentmethod { get; set; }
        public string? PaymentmethodDescription { get; set; }
        public string? Shipmentmethod { get; set; }
        public string? Shipmentmedium { get; set; }
        public string? Vatcode { get; set; }
        public string? Taxgroup { get; set; }
        public string? Invoicesubject_id { get; set; }
        public int? NumberInvoiceCopies { get; set; }
        public string? AccountNumber { get; set; }
        public string? Account { get; set; }
        public string? RecipientCodePA { get; set; }
        public string? RecipientCodeB2B { get; set; }
        public string? RecipientCodeB2BPECMail { get; set; }
        public string? ReferenceAdministration { get; set; }
        /// <summary>
        /// Nullable flags like this one and the Send flags below have three states, and code that
        /// treats null as false must do so itself.
        /// </summary>
        public bool? Splitpayment { get; set; }
        public RecipientSendElectronicallytype RecipientSendElectronically { get; set; }
        public bool? InvoiceSendElectronically { get; set; }
        public bool? InvoiceSendElectronicallyViaPec { get; set; }
        public string? InvoiceSendElectronicallyEmail { get; set; }
        public bool? SendDemandsForPayments { get; set; }
        public string? SendDemandsForPaymentsEmail { get; set; }
        public bool? SendDunnings { get; set; }
        public string? SendDunningsEmail { get; set; }
        public bool? SendTicketsActivities { get; set; }
        public string? SendTicketsActivitiesEmail { get; set; }
        public DateTime? Birthday { get; set; }
        public string? Birthplace { get; set; }
        public string? CountryOfBirth { get; set; }
        public string? CountryOfLegalAgent { get; set; }
        public string? Iban { get; set; }
        public string? Note { get; set; }
        public string? Abbreviation { get; set; }
        public string? CodeOld { get; set; }
        public string? Abc { get; set; }
        public DateTime? Since { get; set; }
        public PriceprintOnBillOfDeliverytype? PriceprintOnBillOfDelivery { get; set; }
        public int? PrintRemainingOnInvoiceOrBill { get; set; }
        public int? PartialDeliveryAllowed { get; set; }
        public string? Dunninggroup { get; set; }
        /// <summary>
        /// Null and 0 are distinct here: null holds no limit value, while 0 is an explicit zero.
        /// </summary>
        public decimal? Creditlimit { get; set; }
        public string? NoteOfFidocontrol { get; set; }
        public string? Freighter { get; set; }
        public string? FreighterId { get; set; }
        public string? PricekeyId { get; set; }
        public string? Pricelist { get; set; }
        public string? Deliverycondition { get; set; }
        public ProposalDocumentType ProposalDocument { get; set; }
        public DateTime? SaleLockedFrom { get; set; }

        /// <summary>
        /// These are non-nullable, so a customer without coordinates holds 0.0, 0.0, which looks
        /// the same as a real position at that point. The query's MapLat and MapLong are nullable
        /// instead.
        /// </summary>
        public double MapLat { get; set; }
        public double MapLong { get; set; }
        public string? Firstname { get; set; }
        public string? Surname { get; set; }
        public FidoCheckType FidoCheck { get; set; }
        public string? FidoCheckInfo { get; set; }
        public DateTime? SaleBlockedFrom { get; set; }
        /// <summary>
        /// Plain bools default to false, so an unfilled instance reports these flags as off.
        /// </summary>
        public bool DisplayLineDiscounts { get; set; }
        public bool CreateDeliveryNoteBlocked { get; set; }
        public string? UserId { get; set; }
        public string? UserCode { get; set; }
        public bool Inactive { get; set; }
        public DateTime? LockedSince { get; set; }
        public DateTime? Createdate { get; set; }
        public DateTime? Updatedate { get; set; }

        public string? OpeningHours { get; set; }
        /// <summary>
        /// These are five independent nullable discounts, and nothing here links them or limits
        /// their range.
        /// </summary>
        public decimal? InvoiceDiscount1 { get; set; }
        public decimal? InvoiceDiscount2 { get; set; }
        public decimal? InvoiceDiscount3 { get; set; }
        public decimal? InvoiceDiscount4 { get; set; }
        public decimal? InvoiceDiscount5 { get; set; }
        public IdCodeDescription? CompanyGroup { get; set; }
    }

    /// <summary>
    /// Every input can stay null except Number, Skip and Take, which are value types and read 0
    /// when not set.
    /// </summary>
    public class CustomerQuery : IRequest<List<CustomerDto>>
    {
        public string? CompanyId { get; set; }
        public string? Id { get; set; }
        /// <summary>
        /// Single and list forms sit side by side, as with Number and Numbers, and this class does
        /// not stop a caller from setting both.
        /// </summary>
        public List<string>? Ids { get; set; }
        public long Number { get; set; }
        public List<long>? Numbers { get; set; }
        public string? Email { get; set; }
        public string? Searchtext { get; set; }

        /// <summary>
        /// These are nullable here, so a caller can leave out a position, unlike the DTO's
        /// non-nullable pair.
        /// </summary>
        public double? MapLat { get; set; }
        public double? MapLong { get; set; }
        public string? Usercode { get; set; }
        public string? UserPropertyForFiltering { get; set; }
        public string? Isocode { get; set; }
        public string? VatNumber { get; set; }
        public string? Taxnumber { get; set; }

        /// <summary>
        /// The explicit 0 equals the default. Take has no initializer and is also 0 unless set, and
        /// neither value is range-checked here.
        /// </summary>
        public int Skip { get; set; } = 0;
        public int Take { get; set; }

        public DateTime? CreatedateFrom { get; set; }
        public DateTime? UpdatedateFrom { get; set; }

        /// <summary>
        /// Null, true and false are three distinct values here.
        /// </summary>
        public bool? Active { get; set; }
    }
}
