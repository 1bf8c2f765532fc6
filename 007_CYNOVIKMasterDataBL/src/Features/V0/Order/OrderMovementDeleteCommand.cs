/*
 * MediatR request that names one order movement by Id and returns a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    public class OrderMovementDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
