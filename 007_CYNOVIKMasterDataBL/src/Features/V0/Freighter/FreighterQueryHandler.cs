/*
 * Answers a FreighterQuery with the freighters of the current user's company. The company id comes
 * from the resolver service. The query is built step by step on the read-only context, then
 * projected and run once with ToListAsync. An empty or blank Id or Code adds no filter.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Freighter;

public class FreighterQueryHandler : IRequestHandler<FreighterQuery, List<FreighterDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    public FreighterQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }
    public async Task<List<FreighterDto>> Handle(FreighterQuery request, CancellationToken cancellationToken)
    {
        string? companyId = _CurrentUserResolverService.GetCompanyID();

        // Throws before any query is built when no company id is resolved.
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var freighterDbQuery = _Context
            .Fraechter
            .WhereOnlyActive()
            .Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            freighterDbQuery = freighterDbQuery.Where(q => q.ID == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Both sides are trimmed and upper-cased, so a request code of " ab " matches a stored
            // "AB ".
            freighterDbQuery = freighterDbQuery.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        return await freighterDbQuery
            .Select(q => new FreighterDto()
            {
                Id = q.ID,
                Code = q.Kode.Trim(),
                Description = q.Adressen.Bezeichnung,
            })
            .ToListAsync(cancellationToken);
    }
}
