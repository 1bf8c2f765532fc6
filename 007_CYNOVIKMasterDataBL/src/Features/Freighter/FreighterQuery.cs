/*
 * Returns the active freighters of the signed-in user's company as Id, Code and Description rows.
 * The handler takes the company ID from the current-user service and rejects a blank one. It then
 * composes a query on the Fraechter set, narrows it by the optional Id and Code filters, and runs
 * it once, at ToListAsync.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Common.Filters;
using MediatR;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.Freighter
{
    public class FreighterDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class FreighterQuery : IRequest<List<FreighterDto>>
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }

    public class FreighterQueryHandler : IRequestHandler<FreighterQuery, List<FreighterDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public FreighterQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<FreighterDto>> Handle(FreighterQuery request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID();
            // Throws before any query is built when the company ID is null, empty or whitespace,
            // so results stay limited to one company.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            var query = _Context.Fraechter
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            // Code matches ignoring case and surrounding spaces on both sides, so a request for "
            // ab1" finds a stored "AB1  ". A blank Id or Code leaves that filter off.
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }
            
             
            return await query.Select(q => new FreighterDto
            {
                Id = q.ID,
                Code = q.Kode.Trim(),
                Description = q.Adressen.Bezeichnung
            }).ToListAsync(cancellationToken);
        }
    }
}
