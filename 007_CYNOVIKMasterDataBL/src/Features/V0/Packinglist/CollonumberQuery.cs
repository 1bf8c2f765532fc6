using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

/// <summary>
/// Filter for looking up packing-list parcels. A parcel can be matched against several packing
/// lists and several states at once.
/// </summary>
public class CollonumberQuery : IRequest<List<CollonumberDto>>
{
    public string Id { get; set; }

    /// <summary>
    /// Colli Nummer
    /// </summary>
    [Display(Name = "QueryTitleCollonumber")]
    public string Number { get; set; }

    public List<string> PackinglistIds { get; set; }

    public string PackinglistmovementId { get; set; }

    public string PackinglistmovementpartId { get; set; }

    /// <summary>
    /// Kunde
    /// </summary>
    public string CustomerId { get; set; }

    /// <summary>
    /// Lieferadresse
    /// </summary>
    [Display(Name = "DeliveryaddressHeader")]
    public string DeliveryaddressId { get; set; }

    /// <summary>
    /// Status
    /// </summary>
    public List<Packinglistcollostate> States { get; set; }

    public bool? IgnoreUserSettingFilter { get; set; }

    public bool? OnlyEmptyDeliveryaddress { get; set; }
}

/// <summary>
/// Quantity of a serial number that lies in parcels of open delivery documents, optionally
/// limited to a deposit and a stock position ("EMPTY" for parcels without one).
/// </summary>
public class CollonumberOpenQuantityQuery : IRequest<double>
{
    public string SerialNumberId { get; set; }
    public string? DepositId { get; set; }
    public string? StockPositionId { get; set; }
}

/// <summary>
/// Next parcel number from the company's KOLLONR_NUMMER sequence.
/// </summary>
public class ColloNumberNewQuery : IRequest<string>
{
}
