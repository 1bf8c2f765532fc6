/*
 * MediatR request answered with a list of OrderMovementDto, carrying one Id and a list of order
 * ids.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public class OrderMovementQuery : IRequest<List<OrderMovementDto>>
    {
        public string Id { get; set; }
        public List<string> OrderIds { get; set; }        
    }
}
