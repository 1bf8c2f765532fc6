/*
 * Answers a MediatR query for the packaging types of the current user's company, reading only
 * active rows from a read-only sales context. Optional Id and Code filters narrow the query before
 * a single ToListAsync call maps the rows into DTOs, with the description chosen for the user's
 * language.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist
{
    public class PackagingtypeQueryHandler : IRequestHandler<PackagingtypeQuery, List<PackagingtypeDto>>
    {
        private readonly SalesContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PackagingtypeQueryHandler(SalesContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }
        public async Task<List<PackagingtypeDto>> Handle(PackagingtypeQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();

            // Throws before any query runs if the user has no company, because every result is
            // scoped to that company.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            var query = _Context
                .Verpackungen
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId);

            if (!String.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            if (!String.IsNullOrWhiteSpace(request.Code))
            {
                // Code matching ignores surrounding spaces and case, so a request Code of " box "
                // finds a row whose Kode is "BOX".
                query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }

            // Returns an empty list, not null, when no row matches the filters.
            var items = await query.Select(q => new PackagingtypeDto
            {
                Id = q.ID,
                Code = q.Kode,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                Height = q.Hoehe,
                Length = q.Laenge,
                Width = q.Breite,
                Tareweight = q.TaraGewicht
            }).ToListAsync(cancellationToken);

            return items;
        }
    }
}
