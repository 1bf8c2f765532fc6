/*
 * A MediatR request carrying lookup criteria for packing lists. Sending it through MediatR yields
 * a List<PackinglistDto> from whichever handler is registered for it.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public class PackingListQuery : IRequest<List<PackinglistDto>>
{
    public string Id { get; set; }
    public List<string> Ids { get; set; }
    public List<string> DocumentStateIds { get; set; }
    public string DocumentStateIdToPicking { get; set; }
    public string CustomerId{ get; set; }
    public string DeliveryAddressId { get; set; }
    public string ColloNumber { get; set; }
    /// <summary>
    /// ProductionConsignment and the flag after it are nullable, so null is a third state separate
    /// from true and false.
    /// </summary>
    public bool? ProductionConsignment { get; set; }
    public bool? PrintingPackinglistOnConclude { get; set; }
    public string AdditionalFieldDefIdPackinglistAdditionalinfo { get; set; }
    public string AdditionalFieldDefIdCurrentPickerOfPickingList { get; set; }
}
