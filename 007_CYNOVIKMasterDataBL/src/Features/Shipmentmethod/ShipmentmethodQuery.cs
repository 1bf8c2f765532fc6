/*
 * Answers a MediatR request for the current company's active shipment methods as a list of
 * identifier and code pairs. The handler starts from the Versandarten table and keeps only active
 * rows of the caller's company. It then narrows the query by each filter the request fills in. The
 * projection runs in the database, and an empty list comes back when nothing matches. The company
 * always comes from the current user, never from the request.
 */
using ErrorHandler;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Common.Exceptions;
using CYNOVIK.MasterData.BL.Common.Filters;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Features.Shipmentmethod
{
    public class ShipmentmethodQuery : IRequest<List<ShipmentmethodDto>>
    {
        /// <summary>
        /// Optional exact match on the row ID; null or whitespace means no filter.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Optional code filter, compared without regard to case or surrounding spaces.
        /// </summary>
        public string Code { get; set; }
    }

    public class ShipmentmethodQueryHandler : IRequestHandler<ShipmentmethodQuery, List<ShipmentmethodDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ShipmentmethodQueryHandler
        (
            MasterDataContextReadOnly context,
            ICurrentUserResolverService currentUserResolverService
        )
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<ShipmentmethodDto>> Handle(ShipmentmethodQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();

            // A missing company throws here, before any query is built.
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            IQueryable<VersandartenDb> query = _Context.Versandarten
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // Both sides are trimmed and upper-cased, so " abc" matches stored "ABC  ".
                query = query.Where(q =>
                    q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());

            }

            // Codes are trimmed in the projection as well, so callers never see padding from the
            // stored column.
            var entities = await query.Select(q => new ShipmentmethodDto
            {
                Id = q.ID,
                Code = q.Kode.Trim(),
            }).ToListAsync(cancellationToken);

            return entities;
        }
    }
}
