/*
 * Defines MediatR request messages for creating, replacing, patching and deleting a customer, and
 * for patching one customer address. AddressCommand holds the shared address and contact fields.
 * CustomerBaseCommand adds the customer's billing, payment, dunning and delivery settings. The
 * post, put and patch commands add only an id or a number range on top of that. Every class here
 * except the delete command inherits AddressCommand's string response type, while delete carries
 * just an id and answers with a bool.
 */
using System;
using System.Collections.Generic;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.Customer;

/// <summary>
/// Because this implements IRequest&lt;string&gt;, every subclass (address patch, post, put, patch)
/// is also a request answered with a string. Every member is nullable, so a sender can leave any
/// field unset.
/// </summary>
public class AddressCommand : IRequest<string>
{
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
    /// Phone, fax and e-mail are lists of value objects, so one address can carry several of each.
    /// </summary>
    public List<Phonenumber>? Phone { get; set; }
    public List<Faxnumber>? Fax { get; set; }
    public List<Email>? Email { get; set; }
    public string? EmailPEC { get; set; }
    public string? Url { get; set; }
    public string? Language { get; set; }
    public IsoVatnumber? IsoVatnumber { get; set; }
    public string? Taxnumber { get; set; }
    /// <summary>
    /// Coordinates are plain nullable doubles, and no range is enforced here.
    /// </summary>
    public double? MapLat { get; set; }
    public double? MapLong { get; set; }
}

/// <summary>
/// Identifies the customer by Id and the address by AddressId, and both may be null in this type.
/// </summary>
public class CustomerAddressPatchCommand: AddressCommand
{
    public string? Id { get; set; }
    public string? AddressId { get; set; }
}

public class CustomerBaseCommand : AddressCommand
{
    /// <summary>
    /// Number is a non-nullable long, so it is 0 when not assigned, unlike the surrounding fields
    /// that stay null.
    /// </summary>
    public long Number { get; set; }
    public Legalformtype? Legalform { get; set; }
    public Origintype? Origin { get; set; }
    public VatCalculationtype? VatCalculation { get; set; }
    public SummaryInvoicetype? SummaryInvoice { get; set; }
    public InvoicePeriodtype? InvoicePeriod { get; set; }
    public bool? ControlMinimumPrice { get; set; }
    public bool? DisplayLineDiscounts { get; set; }
    /// <summary>
    /// Several settings come as a name and id pair, such as Agent and AgentId, and nothing here
    /// keeps the two consistent.
    /// </summary>
    public string? Agent { get; set; }
    public string? AgentId { get; set; }
    public string? CostlevelId { get; set; }
    public string? Currency { get; set; }
    public string? Paymentmethod { get; set; }
    public string? PaymentmethodId { get; set; }
    public string? Shipmentmethod { get; set; }
    public string? ShipmentmethodId { get; set; }
    public string? Shipmentmedium { get; set; }
    public string? ShipmentmediumId { get; set; }
    public string? TaxgroupId { get; set; }
    public string? Taxgroup { get; set; }
    public string? Vatcode { get; set; }
    public string? InvoicesubjectId { get; set; }
    public int? NumberInvoiceCopies { get; set; }
    public string? AccountNumber { get; set; }
    public string? RecipientCodePA { get; set; }
    public string? RecipientCodeB2B { get; set; }
    public string? RecipientCodeB2BPECMail { get; set; }
    public string? ReferenceAdministration { get; set; }
    public bool? Splitpayment { get; set; }
    public int? OpenItems { get; set; }
    public RecipientSendElectronicallytype? RecipientSendElectronically { get; set; }
    public bool? InvoiceSendElectronically { get; set; }
    public bool? InvoiceSendElectronicallyViaPec { get; set; }
    public string? InvoiceSendElectronicallyEmail { get; set; }
    public bool? SendDemandsForPayments { get; set; }
    public string? SendDemandsForPaymentsEmail { get; set; }
    public bool? SendDunnings { get; set; }
    public string? SendDunningsEmail { get; set; }
    public string? SendSafetydatasheetEmail { get; set; }
    public bool? SendSupplieravis { get; set; }
    public string? SendSupplieravisEmail { get; set; }
    public DateTime? Birthday { get; set; }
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
    /// The credit check flag and the limit amount are set independently, and a limit can be given
    /// while the check stays off.
    /// </summary>
    public bool? CheckCreditlimit { get; set; }
    public decimal? Creditlimit { get; set; }
    public string? NoteOfFidocontrol { get; set; }
    public string? Freighter { get; set; }
    public string? Deliverycondition { get; set; }
    public string? DeliveryconditionId { get; set; }
    public string? Account { get; set; }
    public string? AccountId { get; set; }
    public string? PriceKey { get; set; }
    public string? PriceKeyId { get; set; }
    public string? PriceList { get; set; }
    public ProposalDocumentType? ProposalDocument { get; set; }
    public bool? Inactive { get; set; }
    public DateTime? LockedSince { get; set; }
    public string? Firstname { get; set; }
    public string? Surname { get; set; }
    public string? OpeningHours { get; set; }
}

public class CustomerPostCommand : CustomerBaseCommand
{
    /// <summary>
    /// Both bounds default to 0 when unset, and nothing here checks that NumberMin is at most
    /// NumberMax or that Number lies between them.
    /// </summary>
    public long NumberMin { get; set; }
    public long NumberMax { get; set; }
}

public class CustomerPutCommand : CustomerBaseCommand
{
    /// <summary>
    /// Declared non-nullable, unlike the patch command's Id, yet it has no initializer, so a new
    /// instance still holds null until assigned.
    /// </summary>
    public string Id { get; set; }
}

public class CustomerPatchCommand : CustomerBaseCommand
{
    public string? Id { get; set; }
}

/// <summary>
/// Does not inherit AddressCommand, so it carries only the id, and its response is a bool rather
/// than a string.
/// </summary>
public class CustomerDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
