using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public partial class OrderQueryHandler :
        IRequestHandler<OrderQuery, List<OrderDto>>,
        IRequestHandler<OrderListQuery, List<IdCodeDescription>>,
        IRequestHandler<OrderCountQuery, long>
    {
    }
}
