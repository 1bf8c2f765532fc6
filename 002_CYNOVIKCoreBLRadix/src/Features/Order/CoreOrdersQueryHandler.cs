/*
 * Serves the three Core order queries by copying their fields into the matching MasterData V1
 * order query and sending that through the mediator. Besides Id, DokId and the From/Until range,
 * orders also forward State and the DeliveryFrom/DeliveryUntil range. Before sending, the caller's
 * AdditionalWhere is combined with a stored per-user filter read under the key "API_AUFTRAG" for
 * the current company and user. Company and user come from the current-user resolver on every
 * call, so the restriction follows whoever is signed in for the request.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace CYNOVIK.Core.BL.Radix.Features.Order
{
    /// <summary>
    /// The forwarded queries use the base V1 types, so MediatR dispatches them to the handlers for
    /// those types and not back to this class.
    /// </summary>
    public class CoreOrdersQueryHandler : IRequestHandler<CoreOrderQuery, List<CYNOVIK.MasterData.BL.Features.V1.Order.OrderDto>>,
        IRequestHandler<CoreOrderListQuery, List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>>,
        IRequestHandler<CoreOrderCountQuery, long>
    {
        private IMediator _mediator;
        /// <summary>
        /// The IPackUty source reads the user's stored where clause, and _dbContext is the Sales
        /// context passed into that read.
        /// </summary>
        private CYNOVIK.MasterData.BL.Infrastructure.Packages.IPackUty _packetFilterUty;
        private CYNOVIK.MasterData.BL.Infrastructure.Sales.SalesContext _dbContext;
        private JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _currentUserResolverService;

        public CoreOrdersQueryHandler(IMediator mediator
        , CYNOVIK.MasterData.BL.Infrastructure.Packages.IPackUty packUty
        , CYNOVIK.MasterData.BL.Infrastructure.Sales.SalesContext context
        , JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
        {
            _mediator = mediator;
            _packetFilterUty = packUty;
            _dbContext = context;
            _currentUserResolverService = currentUserResolverService;
        }
        /// <summary>
        /// Nullable throughout: a null companyId is passed on as is, and the filter read is skipped
        /// only for a blank userId. If the user is blank or the stored filter is empty,
        /// existsFilter is returned unchanged. Otherwise "X" with a stored "Y" gives "(X) AND (Y)",
        /// and a blank existsFilter gives "(Y)".
        /// </summary>
        private async Task<string?> GetOrderUserFilter(string? companyId, string? userId, string? existsFilter)
        {
            string? result = existsFilter;

            if (!string.IsNullOrWhiteSpace(userId))
            {
                string userFilter = await _packetFilterUty.Getbenpropwhere1Async(_dbContext, companyId, userId, "API_AUFTRAG", "");

                if (!string.IsNullOrWhiteSpace(userFilter))
                {
                    result = (!string.IsNullOrWhiteSpace(result) ? "(" + result + ") AND " : "") + "(" + userFilter + ")";
                }
            }

            return result;
        }
        /// <summary>
        /// Counts orders with the same fields the list and detail variants forward, so the three
        /// agree on which rows match.
        /// </summary>
        public async Task<long> Handle(CoreOrderCountQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Order.OrderCountQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                State = request.State,
                DeliveryFrom = request.DeliveryFrom,
                DeliveryUntil = request.DeliveryUntil,
                AdditionalWhere = await GetOrderUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)
            }, cancellationToken);
        }
        /// <summary>
        /// List variant returning IdCodeDescription entries from the V1 order list query.
        /// </summary>
        public async Task<List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>> Handle(CoreOrderListQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Order.OrderListQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                State = request.State,
                DeliveryFrom = request.DeliveryFrom,
                DeliveryUntil = request.DeliveryUntil,
                AdditionalWhere = await GetOrderUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)
            }, cancellationToken);
        }
        /// <summary>
        /// Full order variant returning OrderDto rows from the V1 order query.
        /// </summary>
        public async Task<List<CYNOVIK.MasterData.BL.Features.V1.Order.OrderDto>> Handle(CoreOrderQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Order.OrderQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                State = request.State,
                DeliveryFrom = request.DeliveryFrom,
                DeliveryUntil = request.DeliveryUntil,
                AdditionalWhere = await GetOrderUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)
            }, cancellationToken);
        }
    }
}
