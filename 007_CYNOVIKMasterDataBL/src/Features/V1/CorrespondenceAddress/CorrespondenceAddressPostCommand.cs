/*
 * MediatR request holding the full field set of a correspondence address, answered with a string;
 * the patch and put commands inherit these fields and add an Id.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V1.Classification;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

public class CorrespondenceAddressPostCommand : IRequest<string>
{
    public string Description { get; set; }
    public string Description2 { get; set; }
    public string Salutation { get; set; }
    public string LetterSalutation { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
    public string District { get; set; }
    public string Building { get; set; }
    public string ProvinceInternational { get; set; }
    /// <summary>
    /// Phone, fax and email are lists, so one address can hold several entries of each; a null list
    /// differs from an empty one.
    /// </summary>
    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    public List<Email> Email { get; set; }
    public string EmailPEC { get; set; }
    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatNumber { get; set; }
    public string TaxNumber { get; set; }
    public string Currency { get; set; }
    public IdCode Agent { get; set; }
    public IdCode PaymentMethod { get; set; }
    /// <summary>
    /// Nullable enums let a request leave these unset instead of falling back to the enum's zero
    /// value.
    /// </summary>
    public Legalformtype? LegalForm { get; set; }
    public Origintype? Origin { get; set; }
    public VatCalculationtype? VatCalculation { get; set; }
    public IdCode TaxGroup { get; set; }
    public string Note { get; set; }
    /// <summary>
    /// Nullable, so null means no value was sent, not a default date or false.
    /// </summary>
    public DateTime? Since { get; set; }
    public bool? Inactive { get; set; }
    public DateTime? LockedSince { get; set; }
    public List<AdditionalFieldBase> AdditionalFields { get; set; }
    public List<ClassificationV1Base> Classifications { get; set; }
}
