/*
 * A MediatR request answered with a list of order movements; both ids are optional.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    public class OrderMovementQuery : IRequest<List<OrderMovementDto>>
    {
        public string? Id { get; set; }

        public string? OrderId { get; set; }

    }
}
