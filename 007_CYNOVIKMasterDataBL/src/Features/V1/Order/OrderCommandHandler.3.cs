using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public partial class OrderCommandHandler :
        IRequestHandler<OrderPostCommand, OrderResponse>,
        IRequestHandler<OrderPatchCommand, OrderResponse>,
        IRequestHandler<OrderDeleteCommand, bool>
    {
    }
}
