/*
 * Holds one correspondence address as a plain mutable data object with no behaviour: identity and
 * numbering, names and salutations, postal fields, contact lists, tax and payment references,
 * status dates, and attached additional fields and classifications. It is the element type
 * returned by the full correspondence address query request.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Classification;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

public class CorrespondenceAddressDto
{
    public string Id { get; set; }
    public string CompanyId { get; set; }
    /// <summary>
    /// Number is a non-nullable long, so an unset value reads as 0 rather than null.
    /// </summary>
    public long Number { get; set; }
    public string AddressId { get; set; }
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
    /// None of the list properties are initialised here, so each stays null until a caller assigns
    /// it.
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
    public IdCodeDescription Agent { get; set; }
    public IdCode PaymentMethod { get; set; }
    /// <summary>
    /// These enum properties are nullable, so a missing value can be told apart from any enum
    /// member.
    /// </summary>
    public Legalformtype? LegalForm { get; set; }
    public Origintype? Origin { get; set; }
    public VatCalculationtype? VatCalculation { get; set; }
    public IdCode TaxGroup { get; set; }
    public string Note { get; set; }
    public DateTime? Since { get; set; }
    public bool Inactive { get; set; }
    public DateTime? LockedSince { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }

    public List<AdditionalField.AdditionalFieldDto> Additionalfields { get; set; }
    public List<ClassificationDto> Classifications { get; set; }
}
