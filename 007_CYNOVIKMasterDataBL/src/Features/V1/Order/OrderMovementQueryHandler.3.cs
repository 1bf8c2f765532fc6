using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using CYNOVIK.MasterData.BL.Infrastructure.HANA;
using CYNOVIK.MasterData.BL.Models.Queries;
using JalraRo.BL.Base;
using JalraRo.BL.Base.Exceptions;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public partial class OrderMovementQueryHandler : IRequestHandler<OrderMovementQuery, List<OrderMovementDto>>
    {
    }
}
