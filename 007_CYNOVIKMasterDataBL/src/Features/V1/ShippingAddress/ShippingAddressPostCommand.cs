/*
 * Holds the shared shipping address fields sent through MediatR and declares a string response.
 * All six customer and supplier post, put and patch commands derive from it and add only an Id or
 * an owner Id. The nullable flags and enum can stay null when a value is left out, unlike the
 * plain double coordinates.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;

public class ShippingAddressPostCommand : IRequest<string>
{
    public bool? DefaultShippingAddress { get; set; }
    public string SearchText { get; set; }
    public string Description { get; set; }
    public string Optional { get; set; }
    public string Salutation { get; set; }
    public string LetterSalutation { get; set; }
    public string Street { get; set; }
    public string Streetnumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }

    public List<Phonenumber> Phone { get; set; }
    public List<Faxnumber> Fax { get; set; }
    public List<Email> Email { get; set; }
    public string EmailPEC { get; set; }

    public string Url { get; set; }
    public string Language { get; set; }
    public IsoVatnumber IsoVatnumber { get; set; }
    public string Taxnumber { get; set; }
    public string Note { get; set; }
    /// <summary>
    /// These are non-nullable, so a missing coordinate arrives as 0 rather than null, and 0 can't
    /// be told apart from a real zero.
    /// </summary>
    public double MapLat { get; set; }
    public double MapLong { get; set; }
    public IdCode TaxGroup { get; set; }
    public bool? Inactive { get; set; }
    public DateTime? LockedSince { get; set; }
    public string OpeningHours { get; set; }
    public VatCalculationtype? VatCalculation { get; set; }
    public IdCode Vat { get; set; }
}
