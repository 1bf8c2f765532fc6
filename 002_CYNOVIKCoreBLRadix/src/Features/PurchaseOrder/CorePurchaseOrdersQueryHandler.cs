/*
 * Answers the three Core purchase-order requests by narrowing them to the current user and passing
 * them on. Each Handle reads the company and user IDs from the resolver service. It merges the
 * caller's AdditionalWhere with a per-user filter built by GetPurchaseOrderUserFilter and copies
 * the search fields into the matching base query. It then sends that query through the mediator
 * and returns its result unchanged. The injected SalesContext is used only as an argument to the
 * package lookup.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.Core.BL.Radix.Features.PurchaseOrder
{
    public class CorePurchaseOrdersQueryHandler : IRequestHandler<CorePurchaseOrderQuery, List<PurchaseOrderDto>>,
                                                  IRequestHandler<CorePurchaseOrderListQuery, List<MasterData.BL.Common.ValueObjects.IdCodeDescription>>,
                                                  IRequestHandler<CorePurchaseOrderCountQuery, long>
    {
        private IMediator _Mediator;
        private IPackUty _PackUty;
        private SalesContext _Context;
        private ICurrentUserResolverService _CurrentUserResolverService;


        public CorePurchaseOrdersQueryHandler(IMediator mediator, IPackUty packUty, SalesContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Mediator = mediator;
            _PackUty = packUty;
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns existsFilter unchanged when userId is null or blank, or when the lookup under
        /// key "API_BESTELLUNG" comes back blank. Otherwise it joins both filters with AND. For
        /// example, existsFilter "X=1" and lookup "Y=2" give "(X=1) AND (Y=2)", while a blank
        /// existsFilter gives just "Y=2". A null companyId is passed through as is.
        /// </summary>
        private async Task<string?> GetPurchaseOrderUserFilter(string? companyId, string? userId, string? existsFilter)
        {
            string? result = existsFilter;
            if (!string.IsNullOrWhiteSpace(userId))
            {
                string? filter = await _PackUty.Getbenpropwhere1Async(_Context, companyId, userId, "API_BESTELLUNG", "");
                if (!string.IsNullOrWhiteSpace(filter))
                {
                    // The parentheses keep an OR inside either part from binding across the AND.
                    result = !string.IsNullOrWhiteSpace(result) ? $"({result}) AND ({filter})" : filter;
                }
            }
            return result;
        }

        public async Task<long> Handle(CorePurchaseOrderCountQuery request, CancellationToken cancellationToken)
        {
            // Sends a new base PurchaseOrderCountQuery rather than the received Core type. MediatR
            // picks the handler by the exact request type, so resending this type would come back
            // here. Only Id, DokId, From, Until and the merged filter are copied.
            return await _Mediator.Send(new PurchaseOrderCountQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                AdditionalWhere = await GetPurchaseOrderUserFilter(_CurrentUserResolverService.GetCompanyID(),
                                                                   _CurrentUserResolverService.GetUserID(),
                                                                   request.AdditionalWhere)
            }, cancellationToken);
        }

        /// <summary>
        /// Same flow as the count handler, but it returns the id/code/description list from the
        /// base list query.
        /// </summary>
        public async Task<List<IdCodeDescription>> Handle(CorePurchaseOrderListQuery request, CancellationToken cancellationToken)
        {
            return await _Mediator.Send(new PurchaseOrderListQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                AdditionalWhere = await GetPurchaseOrderUserFilter(_CurrentUserResolverService.GetCompanyID(),
                                                                   _CurrentUserResolverService.GetUserID(),
                                                                   request.AdditionalWhere)
            }, cancellationToken);
        }

        /// <summary>
        /// Same flow again, returning the full PurchaseOrderDto list from the base
        /// PurchaseOrderQuery.
        /// </summary>
        public async Task<List<PurchaseOrderDto>> Handle(CorePurchaseOrderQuery request, CancellationToken cancellationToken)
        {
            return await _Mediator.Send(new PurchaseOrderQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                AdditionalWhere = await GetPurchaseOrderUserFilter(_CurrentUserResolverService.GetCompanyID(),
                                                                   _CurrentUserResolverService.GetUserID(),
                                                                   request.AdditionalWhere)
            }, cancellationToken);
        }
    }
}
