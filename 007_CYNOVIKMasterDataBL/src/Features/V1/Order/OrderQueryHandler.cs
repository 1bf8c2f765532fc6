using CYNOVIK.MasterData.BL.Base;
using CYNOVIK.MasterData.BL.Base.Enums;
using CYNOVIK.MasterData.BL.Base.Overrides;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.Warehouse;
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
