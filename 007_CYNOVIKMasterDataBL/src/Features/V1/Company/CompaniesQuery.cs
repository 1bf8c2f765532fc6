/*
 * Defines a flat company record that holds identity, address, contact and tax fields together, and
 * a MediatR request whose handler answers with a sequence of those records. A caller sends
 * CompaniesQuery through MediatR and gets back IEnumerable<CompanyDto>.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Company;

public class CompanyDto
{
    public string Id { get; set; }
    public string Description { get; set; }
    public string AddressId { get; set; }
    public string AddressDescription { get; set; }
    public string AddressDescription2 { get; set; }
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
    /// Phone, fax and email are lists of value objects, so one company can carry several of each,
    /// while EmailPEC is a single string.
    /// </summary>
    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    public List<Email> Email { get; set; }
    public string EmailPEC { get; set; }
    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatNumber { get; set; }
    public string TaxNumber { get; set; }
    public bool Inactive { get; set; }
}

public class CompaniesQuery : IRequest<IEnumerable<CompanyDto>>
{
    /// <summary>
    /// Nullable, so a caller can leave it unset as a third state besides true and false.
    /// </summary>
    public bool? OnlyCurrent { get; set; }
}
