/*
 * Holds what a MediatR handler needs to answer an OrderMovementQuery with a list of
 * OrderMovementDto: three read-only database contexts for master data, sales and warehouse, plus a
 * service that resolves the current user.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public partial class OrderMovementQueryHandler(
        MasterDataContextReadOnly masterDataDb, SalesContextReadOnly salesDb, WarehouseContextReadOnly warehouseDb,
        ICurrentUserResolverService client) : IRequestHandler<OrderMovementQuery, List<OrderMovementDto>>
    {
        /// <summary>
        /// Each primary-constructor argument is stored once in a readonly field, so the handler
        /// keeps the same contexts and resolver for its whole lifetime.
        /// </summary>
        private readonly MasterDataContextReadOnly _masterDataDb = masterDataDb;
        private readonly SalesContextReadOnly _salesDb = salesDb;
        private readonly WarehouseContextReadOnly _warehouseDb = warehouseDb;
        private readonly ICurrentUserResolverService _client = client;
    }
}
