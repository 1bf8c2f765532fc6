/*
 * Answers a CustomerListQuery with the id and display text of each customer whose FirmaID matches
 * the current user's company, sorted by the address description. The company id comes from the
 * resolver and is checked before a single query runs against the context.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer
{
    public class CustomerListQueryHandler : IRequestHandler<CustomerListQuery, List<CustomerListDto>>
    {
        private readonly MasterDataContextReadOnly? _Context;
        private readonly ICurrentUserResolverService? _CurrentUserResolverService;

        /// <summary>
        /// Handle dereferences both fields with !, so the container must supply non-null instances.
        /// </summary>
        public CustomerListQueryHandler(MasterDataContextReadOnly? context, ICurrentUserResolverService? currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<CustomerListDto>> Handle(CustomerListQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService!.GetCompanyID();
            var userId = _CurrentUserResolverService!.GetUserID();
            // The Ardalis guard throws on a null, empty or whitespace company id, so the query
            // never runs without a company filter.
            Guard.Against.NullOrWhiteSpace(companyId);

            // The sort key is Adressen.Bezeichnung alone, while Description is built by the helper
            // from Suchbegriff and Bezeichnung.
            var query = _Context!.Kunden
                .Where(q => q.FirmaID == companyId)
                .OrderBy(q => q.Adressen.Bezeichnung)
                .Select(q => new CustomerListDto()
                {
                    Id = q.ID,
                    Description = CommonHelper.CombineStringsIfNotSame(q.Adressen.Suchbegriff, q.Adressen.Bezeichnung),
                });

            // The query runs here, honouring cancellation, and gives an empty list when the
            // company has no customers.
            var items = await query.ToListAsync(cancellationToken);
            return items;
        }

        class LiefIdZusatzwert
        {
            public string? LiefId { get; set; }
            public string? Zusatzwert { get; set; }
        }
    }
}
