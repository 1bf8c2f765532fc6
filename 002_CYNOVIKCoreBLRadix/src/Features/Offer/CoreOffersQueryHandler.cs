/*
 * Serves the three Core offer queries by copying their fields into the matching MasterData V1
 * offer query and sending that through the mediator. Before sending, each handler combines the
 * caller's AdditionalWhere with a stored per-user filter read under the key "API_ANGEBOTE". The
 * filter is read for the company and user given by the current-user resolver. The combined filter
 * is awaited before the forwarded query is built, so the user restriction travels with every
 * forwarded request.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace CYNOVIK.Core.BL.Radix.Features.Offer
{
    /// <summary>
    /// The forwarded queries use the base V1 types, so MediatR dispatches them to the handlers for
    /// those types and not back to this class.
    /// </summary>
    public class CoreOffersQueryHandler : IRequestHandler<CoreOfferQuery, List<CYNOVIK.MasterData.BL.Features.V1.Offer.OfferDto>>,
        IRequestHandler<CoreOfferListQuery, List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>>,
        IRequestHandler<CoreOfferCountQuery, long>
    {
        private IMediator _mediator;
        /// <summary>
        /// The IPackUty source reads the user's stored where clause, and _dbContext is the Sales
        /// context passed into that read.
        /// </summary>
        private CYNOVIK.MasterData.BL.Infrastructure.Packages.IPackUty _packetFilterUty;
        private CYNOVIK.MasterData.BL.Infrastructure.Sales.SalesContext _dbContext;
        private JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _currentUserResolverService;

        public CoreOffersQueryHandler(IMediator mediator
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
        /// When userId is blank, or the stored filter is blank, existsFilter comes back unchanged,
        /// possibly null. Otherwise both parts are wrapped and ANDed: "A=1" with a stored "B=2"
        /// gives "(A=1) AND (B=2)", and an empty existsFilter gives just "(B=2)".
        /// </summary>
        private async Task<string> GetOfferUserFilter(string companyId, string userId, string existsFilter)
        {
            string result = existsFilter;

            if (!string.IsNullOrWhiteSpace(userId))
            {
                string userFilter = await _packetFilterUty.Getbenpropwhere1Async(_dbContext, companyId, userId, "API_ANGEBOTE", "");

                if (!string.IsNullOrWhiteSpace(userFilter))
                {
                    result = (!string.IsNullOrWhiteSpace(result) ? "(" + result + ") AND " : "") + "(" + userFilter + ")";
                }
            }

            return result;
        }

        /// <summary>
        /// Only Id, DokId, From and Until are copied, plus the combined filter; any other request
        /// members are not forwarded.
        /// </summary>
        public async Task<long> Handle(CoreOfferCountQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Offer.OfferCountQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                AdditionalWhere = await GetOfferUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)
            }, cancellationToken);
        }
        /// <summary>
        /// List variant with the same field copying, returning IdCodeDescription entries from the
        /// V1 list query.
        /// </summary>
        public async Task<List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>> Handle(CoreOfferListQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Offer.OfferListQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                AdditionalWhere = await GetOfferUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)
            }, cancellationToken);
        }
        /// <summary>
        /// Full offer variant with the same field copying, returning OfferDto rows.
        /// </summary>
        public async Task<List<CYNOVIK.MasterData.BL.Features.V1.Offer.OfferDto>> Handle(CoreOfferQuery request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Offer.OfferQuery()
            {
                Id = request.Id,
                DokId = request.DokId,
                From = request.From,
                Until = request.Until,
                AdditionalWhere = await GetOfferUserFilter(_currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), request.AdditionalWhere)
            }, cancellationToken);
        }
    }
}
