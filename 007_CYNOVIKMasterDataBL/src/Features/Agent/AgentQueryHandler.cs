/*
 * Answers an agent query with one database query over the read-only context's Vertreter set. The
 * query keeps rows that pass WhereOnlyActive and belong to the caller's company, narrows them by
 * the optional identifier and code, projects them to AgentDto and runs once. The company comes
 * from the current-user resolver and must be present. Blank or whitespace filters are skipped
 * instead of matching empty values.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Agent;

public class AgentQueryHandler : IRequestHandler<AgentQuery, List<AgentDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AgentQueryHandler(
        MasterDataContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService
    )
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<AgentDto>> Handle(AgentQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        // Throws when the caller has no company, so no query runs without a company filter.
        Guard.Against.NullOrWhiteSpace(companyId);

        var q = _Context.Vertreter
            .WhereOnlyActive()
            .Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            q = q.Where(q => q.ID == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // The match ignores case and padding, so a request code of " ab " matches a stored "AB
            // ".
            q = q.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
        }

        return await q
            .Select(q => new AgentDto
            {
                Id = q.ID,
                Code = q.Kode.Trim(),
                Description = q.Adressen.Bezeichnung
            })
            .ToListAsync(cancellationToken);
    }
}
