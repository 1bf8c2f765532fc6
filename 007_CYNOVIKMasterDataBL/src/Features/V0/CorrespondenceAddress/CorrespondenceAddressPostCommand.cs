/*
 * Carries the fields of a correspondence address as one MediatR request whose handler answers with
 * a string. Every member is nullable, so a caller may leave any of them unset. The patch and put
 * commands inherit all of these fields and add an Id.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.CorrespondenceAddress;


public class CorrespondenceAddressPostCommand : IRequest<string>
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
    public string? Country { get; set; }
    public string? District { get; set; }
    public string? Building { get; set; }
    public string? ProvinceInternational { get; set; }

    /// <summary>
    /// Phone, fax and email each take a list of value objects, so one address can carry several
    /// entries of each.
    /// </summary>
    public List<Phonenumber>? Phone { get; set; }
    public List<Faxnumber>? Fax { get; set; }
    public List<Email>? Email { get; set; }
    public string? EmailPEC { get; set; }
    public string? Url { get; set; }

    public string? Language { get; set; }
    public IsoVatnumber? IsoVatnumber { get; set; }
    public string? Taxnumber { get; set; }
    public string? Currency { get; set; }
    public string? Agent { get; set; }
    public string? Paymentmethod { get; set; }
    public Legalformtype? Legalform { get; set; }
    public Origintype? Origin { get; set; }
    public VatCalculationtype? VatCalculation { get; set; }
    public string? Taxgroup { get; set; }
    public string? Note { get; set; }
    public DateTime? Since { get; set; }
    public bool? Inactive { get; set; }
    public DateTime? LockedSince { get; set; }
}
