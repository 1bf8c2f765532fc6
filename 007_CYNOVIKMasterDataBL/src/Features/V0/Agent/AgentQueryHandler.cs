/*
 * Answers an AgentQuery with the current user's company's Vertreter rows that pass
 * WhereOnlyActive, narrowed by the optional Id and Code, as AgentDto rows. The company id comes
 * from ICurrentUserResolverService, and the filters and projection build one query that runs once
 * at ToListAsync.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Agent;

public class AgentQueryHandler : IRequestHandler<AgentQuery, List<AgentDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AgentQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<AgentDto>> Handle(AgentQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        // A null or blank company id throws here, so the query never runs without the company
        // filter.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var query = _Context.Vertreter
            .WhereOnlyActive()
            .Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.ID == request.Id);
        }
        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Both sides are trimmed and upper-cased, so a request Code of " ab1 " matches a
            // stored "AB1  ".
            query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        // Description is read through the related Adressen record.
        var listQuery = query.Select(q => new AgentDto
        {
            Id = q.ID,
            Code = q.Kode.Trim(),
            Description = q.Adressen.Bezeichnung
        });

        var list = await listQuery.ToListAsync(cancellationToken);

        return list;
    }
}
