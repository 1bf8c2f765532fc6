/*
 * MediatR request whose response is a list of ShipmentmediumDto, carrying an Id and a Code.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Shipmentmedium
{
    public class ShipmentmediumQuery : IRequest<List<ShipmentmediumDto>>
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }
}
