/*
 * Requests colli numbers through MediatR and is answered with a list of CollonumberDto. Unlike the
 * DTO, it can filter by several packing lists at once, by customer and delivery address, and by
 * several states.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Packinglist;

public class CollonumberQuery : IRequest<List<CollonumberDto>>
{
    public string Id { get; set; }

    /// <summary>
    /// Colli Nummer
    /// </summary>
    [Display(Name = "QueryTitleCollonumber")]
    public string Number { get; set; }

    /// <summary>
    /// A list, so one query can cover several packing lists.
    /// </summary>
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

    /// <summary>
    /// Nullable, so a caller can leave these flags unset rather than false.
    /// </summary>
    public bool? IgnoreUserSettingFilter { get; set; }
    
    public bool? OnlyEmptyDeliveryaddress { get; set; }
}
