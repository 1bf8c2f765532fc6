/*
 * Serves the three Core price queries by copying their fields into the matching MasterData V0
 * price query and sending that through the mediator. The forwarded fields are Id, CustomerId,
 * PromotionId, SupplierId, PriceKeyId, ArtId and ShippingAddressId. Before sending, the caller's
 * AdditionalWhere is combined with a stored per-user filter read under the key
 * "API_PREISSCHLUESSEL" for the company and user from the current-user resolver. The three
 * handlers differ only in the query type they build and in their result: PriceDto rows,
 * IdCodeDecimal pairs, or a count.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace CYNOVIK.Core.BL.Radix.Features.Price
{
    /// <summary>
    /// The forwarded queries use the base V0 types, so MediatR dispatches them to the handlers for
    /// those types and not back to this class.
    /// </summary>
    public class CorePricesQueryHandler : IRequestHandler<CorePriceQuery, List<CYNOVIK.MasterData.BL.Features.V0.Price.PriceDto>>,
        IRequestHandler<CorePriceListQuery, List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDecimal>>,
        IRequestHandler<CorePriceCountQuery, long>
    {
        private IMediator _mediator;
        /// <summary>
        /// The IPackUty source reads the user's stored where clause, and _dbContext is the Sales
        /// context passed into that read.
        /// </summary>
        private CYNOVIK.MasterData.BL.Infrastructure.Packages.IPackUty _packetFilterUty;
        private CYNOVIK.MasterData.BL.Infrastructure.Sales.SalesContext _dbContext;
        private JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _currentUserResolverService;

        public CorePricesQueryHandler(IMediator mediator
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
        /// When userId is blank, or the stored filter is blank, existsFilter comes back unchanged.
        /// Otherwise both parts are parenthesised and ANDed: "P=1" with a stored "Q=2" gives "(P=1)
        /// AND (Q=2)", and an empty existsFilter gives "(Q=2)".
        /// </summary>
        private async Task<string> GetPriceUserFilter(string companyId, string userId, string existsFilter)
        {
            string result = existsFilter;

            if (!string.IsNullOrWhiteSpace(userId))
            {
                string userFilter = await _packetFilterUty.Getbenpropwhere1Async(_dbContext, companyId, userId, "API_PREISSCHLUESSEL", "");

                if (!string.IsNullOrWhiteSpace(userFilter))
                {
                    result = (!string.IsNullOrWhiteSpace(result) ? "(" + result + ") AND " : "") + "(" + userFilter + ")";
                }
            }

            return result;
        }
        /// <summary>
        /// Count variant. It copies the same seven key fields as the list and detail variants, so
        /// the count matches the rows those return.
        /// </summary>
        public async Task<long> Handle(CorePriceCountQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Price.PriceCountQuery()
            {
                Id = request.Id,
                CustomerId = request.CustomerId,
                PromotionId = request.PromotionId,
                SupplierId = request.SupplierId,
                PriceKeyId = request.PriceKeyId,
                ArtId = request.ArtId,
                ShippingAddressId = request.ShippingAddressId,
                AdditionalWhere = await GetPriceUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)

            }, cancellationToken);
        }
        /// <summary>
        /// List variant returning IdCodeDecimal entries from the V0 price list query.
        /// </summary>
        public async Task<List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDecimal>> Handle(CorePriceListQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Price.PriceListQuery()
            {
                Id = request.Id,
                CustomerId = request.CustomerId,
                PromotionId = request.PromotionId,
                SupplierId = request.SupplierId,
                PriceKeyId = request.PriceKeyId,
                ArtId = request.ArtId,
                ShippingAddressId = request.ShippingAddressId,
                AdditionalWhere = await GetPriceUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)

            }, cancellationToken);
        }
        /// <summary>
        /// Full price variant returning PriceDto rows from the V0 price query.
        /// </summary>
        public async Task<List<CYNOVIK.MasterData.BL.Features.V0.Price.PriceDto>> Handle(CorePriceQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Price.PriceQuery()
            {
                Id = request.Id,
                CustomerId = request.CustomerId,
                PromotionId = request.PromotionId,
                SupplierId = request.SupplierId,
                PriceKeyId = request.PriceKeyId,
                ArtId = request.ArtId,
                ShippingAddressId = request.ShippingAddressId,
                AdditionalWhere = await GetPriceUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)

            }, cancellationToken);
        }
    }
}
