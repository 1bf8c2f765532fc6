/*
 * Holds a purchase order as a plain tree of mutable data objects with no logic. The order carries
 * its dates and numbers, a supplier and a customer party, a shipping address for each side, three
 * IdCode references and a list of movements. The supplier and customer types declare the same
 * members. The shipping address type, used for both sides, drops Number and Currency and adds a
 * default flag. Reference-typed members, lists included, stay null until assigned.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

public class PurchaseOrderDto
{
    public string Id {get;set;}
    public string DocumentId { get; set; }
    public string Number { get; set; }
    /// <summary>
    /// The three dates are nullable, so a date that is not set is null rather than
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? DocumentDate {get; set; }
    public DateTime? DeliveryDate {get; set; }
    public DateTime? ConfirmedOnDate {get; set; }
    public string ConfirmedNumber {get; set; }
    public PurchaseOrderSupplierDto Supplier {get; set; }
    public PurchaseOrderShippingAddressDto SupplierShippingAddress {get; set; }
    public PurchaseOrderCustomerDto Customer {get; set; }
    public PurchaseOrderShippingAddressDto CustomerShippingAddress {get; set; }
    public IdCode Project {get; set; }
    public IdCode Register {get; set; }
    public IdCode Deposit {get; set; }
    /// <summary>
    /// Movements is not initialized here, so a new order has a null list, not an empty one, until
    /// it is assigned.
    /// </summary>
    public List<PurchaseOrderMovementDto> Movements {get;set;}
}

public class PurchaseOrderSupplierDto
{
    public string Id {get;set;}
    /// <summary>
    /// Number is a long value type, so a party whose number is never assigned reports 0 rather than
    /// null.
    /// </summary>
    public long Number {get;set;}
    public string Description {get;set;}
    public string Description2 {get;set;}
    public string Street {get;set;}
    public string StreetNumber {get;set;}
    public string PostalCode {get;set;}
    public string Town {get;set;}
    public string Province {get;set;}
    public string Country {get;set;}
    public List<Phonenumber> Phone {get;set;}
    public List<Faxnumber> Fax {get;set;}
    public List<Email> Email {get;set;}
    public string EmailPEC {get;set;}
    public string Url {get;set;}
    public string Language {get;set;}
    public IsoVatnumber IsoVatNumber {get;set;}
    public string TaxNumber {get;set;}
    public string Currency {get;set;}        
}

/// <summary>
/// Declares the same members as PurchaseOrderSupplierDto, but the two types are separate, so a
/// member added to one does not appear in the other.
/// </summary>
public class PurchaseOrderCustomerDto
{
    public string Id {get;set;}
    public long Number {get;set;}
    public string Description {get;set;}
    public string Description2 {get;set;}
    public string Street {get;set;}
    public string StreetNumber {get;set;}
    public string PostalCode {get;set;}
    public string Town {get;set;}
    public string Province {get;set;}
    public string Country {get;set;}
    public List<Phonenumber> Phone {get;set;}
    public List<Faxnumber> Fax {get;set;}
    public List<Email> Email {get;set;}
    public string EmailPEC {get;set;}
    public string Url {get;set;}
    public string Language {get;set;}
    public IsoVatnumber IsoVatNumber {get;set;}
    public string TaxNumber {get;set;}
    public string Currency {get;set;} 
}

public class PurchaseOrderShippingAddressDto
{
    public string Id {get;set;}
    /// <summary>
    /// Plain bool, so an address whose flag is never set counts as not default (false).
    /// </summary>
    public bool DefaultShippingAddress {get;set;}
    public string Description {get;set;}
    public string Description2 {get;set;}
    public string Street {get;set;}
    public string StreetNumber {get;set;}
    public string PostalCode {get;set;}
    public string Town {get;set;}
    public string Province {get;set;}
    public string Country {get;set;}
    public List<Phonenumber> Phone {get;set;}
    public List<Faxnumber> Fax {get;set;}
    public List<Email> Email {get;set;}
    public string EmailPEC {get;set;}
    public string Url {get;set;}
    public string Language {get;set;}
    public IsoVatnumber IsoVatNumber {get;set;}
    public string TaxNumber {get;set;}    
}
