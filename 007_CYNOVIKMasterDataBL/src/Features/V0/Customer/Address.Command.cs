using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Comando per creare o aggiornare un indirizzo.</summary>
public class AddressCommand : IRequest<string>
{
    /// <summary>Descrizione.</summary>
    public string? Description { get; set; }
    /// <summary>Complemento.</summary>
    public string? Optional { get; set; }
    /// <summary>Saluto.</summary>
    public string? Salutation { get; set; }
    /// <summary>Saluto nelle lettere.</summary>
    public string? LetterSalutation { get; set; }
    /// <summary>Via.</summary>
    public string? Street { get; set; }
    /// <summary>Numero civico.</summary>
    public string? Streetnumber { get; set; }
    /// <summary>Codice postale.</summary>
    public string? PostalCode { get; set; }
    /// <summary>Città.</summary>
    public string? Town { get; set; }
    /// <summary>Provincia.</summary>
    public string? Province { get; set; }
    /// <summary>Distretto.</summary>
    public string? District { get; set; }
    /// <summary>Edificio.</summary>
    public string? Building { get; set; }
    /// <summary>Provincia internazionale.</summary>
    public string? ProvinceInternational { get; set; }
    /// <summary>Nazione.</summary>
    public string? Country { get; set; }
    /// <summary>Numeri di telefono.</summary>
    public List<Phonenumber>? Phone { get; set; }
    /// <summary>Numeri di fax.</summary>
    public List<Faxnumber>? Fax { get; set; }
    /// <summary>Email.</summary>
    public List<Email>? Email { get; set; }
    /// <summary>Email PEC.</summary>
    public string? EmailPEC { get; set; }
    /// <summary>Url.</summary>
    public string? Url { get; set; }
    /// <summary>Lingua.</summary>
    public string? Language { get; set; }
    /// <summary>Partita IVA.</summary>
    public IsoVatnumber? IsoVatnumber { get; set; }
    /// <summary>Codice fiscale.</summary>
    public string? Taxnumber { get; set; }
    /// <summary>Latitudine.</summary>
    public double? MapLat { get; set; }
    /// <summary>Longitudine.</summary>
    public double? MapLong { get; set; }
}
