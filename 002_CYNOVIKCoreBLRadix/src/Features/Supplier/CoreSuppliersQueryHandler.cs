/*
 * Answers the three Core supplier requests by narrowing them to the current user and forwarding
 * them. Each Handle takes the company and user IDs from the resolver service and builds the merged
 * AdditionalWhere through GetSupplierUserFilter. It copies every search, date-range and paging
 * field into the matching base supplier query. It then sends that query through the mediator and
 * returns whatever that handler produces. SupplierContext is used only as an argument to the
 * package lookup, and no instance state changes after construction.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.Supplier;
using CYNOVIK.MasterData.BL.Infrastructure.Supplier;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.Core.BL.Radix.Features.Supplier
{
    public class CoreSuppliersQueryHandler : IRequestHandler<CoreSupplierQuery, List<SupplierDto>>,
                                             IRequestHandler<CoreSupplierListQuery, List<IdCodeDescription>>,
                                             IRequestHandler<CoreSupplierCountQuery, long>
    {
        private IMediator _Mediator;
        private IPackUty _PackUty;
        private SupplierContext _Context;
        private ICurrentUserResolverService _CurrentUserResolverService;


        public CoreSuppliersQueryHandler(IMediator mediator, IPackUty packUty, SupplierContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Mediator = mediator;
            _PackUty = packUty;
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Leaves existsFilter as it is when userId is null or blank, or when the lookup under key
        /// "API_LIEFERANTEN" returns a blank string. So an anonymous call applies only the caller's
        /// own filter.
        /// </summary>
        private async Task<string?> GetSupplierUserFilter(string? companyId, string? userId, string? existsFilter)
        {
            string? result = existsFilter;
            if (!string.IsNullOrWhiteSpace(userId))
            {
                string? filter = await _PackUty.Getbenpropwhere1Async(_Context, companyId, userId, "API_LIEFERANTEN", "");
                if (!string.IsNullOrWhiteSpace(filter))
                {
                    // For example, existsFilter "A=1" and filter "B=2" become "(A=1) AND (B=2)",
                    // and an empty existsFilter yields "B=2". The parentheses stop an OR in either
                    // part from spanning the AND.
                    result = !string.IsNullOrWhiteSpace(result) ? $"({result}) AND ({filter})" : filter;
                }
            }
            return result;
        }

        public async Task<long> Handle(CoreSupplierCountQuery request, CancellationToken cancellationToken)
        {
            // Builds a base SupplierCountQuery instead of resending the Core type, which MediatR
            // would route straight back to this handler. Skip and Take are copied here too, so
            // whatever the base handler does with paging applies to the count as well.
            return await _Mediator.Send(new SupplierCountQuery()
            {
                Id = request.Id,
                Ids = request.Ids,
                SearchText = request.SearchText,
                Number = request.Number,
                TaxNumber = request.TaxNumber,
                IsoVatNumber = request.IsoVatNumber,
                CreateDateFrom = request.CreateDateFrom,
                CreateDateTo = request.CreateDateTo,
                UpdateDateFrom = request.UpdateDateFrom,
                UpdateDateTo = request.UpdateDateTo,
                Active = request.Active,
                Skip = request.Skip,
                Take = request.Take,
                AdditionalWhere = await GetSupplierUserFilter(_CurrentUserResolverService.GetCompanyID(),
                                                              _CurrentUserResolverService.GetUserID(),
                                                              request.AdditionalWhere)
            }, cancellationToken);
        }

        public async Task<List<IdCodeDescription>> Handle(CoreSupplierListQuery request, CancellationToken cancellationToken)
        {
            // Same mapping as the count handler, forwarded to the base list query, which returns
            // id/code/description entries.
            return await _Mediator.Send(new SupplierListQuery()
            {
                Id = request.Id,
                Ids = request.Ids,
                SearchText = request.SearchText,
                Number = request.Number,
                TaxNumber = request.TaxNumber,
                IsoVatNumber = request.IsoVatNumber,
                CreateDateFrom = request.CreateDateFrom,
                CreateDateTo = request.CreateDateTo,
                UpdateDateFrom = request.UpdateDateFrom,
                UpdateDateTo = request.UpdateDateTo,
                Active = request.Active,
                Skip = request.Skip,
                Take = request.Take,
                AdditionalWhere = await GetSupplierUserFilter(_CurrentUserResolverService.GetCompanyID(),
                                                              _CurrentUserResolverService.GetUserID(),
                                                              request.AdditionalWhere)
            }, cancellationToken);
        }

        public async Task<List<SupplierDto>> Handle(CoreSupplierQuery request, CancellationToken cancellationToken)
        {
            // Same mapping again, forwarded to the base SupplierQuery, which returns the full
            // SupplierDto list.
            return await _Mediator.Send(new SupplierQuery()
            {
                Id = request.Id,
                Ids = request.Ids,
                SearchText = request.SearchText,
                Number = request.Number,
                TaxNumber = request.TaxNumber,
                IsoVatNumber = request.IsoVatNumber,
                CreateDateFrom = request.CreateDateFrom,
                CreateDateTo = request.CreateDateTo,
                UpdateDateFrom = request.UpdateDateFrom,
                UpdateDateTo = request.UpdateDateTo,
                Active = request.Active,
                Skip = request.Skip,
                Take = request.Take,
                AdditionalWhere = await GetSupplierUserFilter(_CurrentUserResolverService.GetCompanyID(),
                                                              _CurrentUserResolverService.GetUserID(),
                                                              request.AdditionalWhere)
            }, cancellationToken);
        }
    }
}
