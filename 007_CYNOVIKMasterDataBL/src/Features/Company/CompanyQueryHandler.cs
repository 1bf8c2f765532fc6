/*
 * Returns companies as Id/Description pairs ordered by Reihenfolge, limited to what the current
 * user may see. With no user id, every company is returned, inactive ones included. Otherwise the
 * user must exist and inactive companies are dropped. The result is then narrowed to the companies
 * assigned to the user directly or, if there are none, to the user's group. If neither assignment
 * exists, every active company is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Features.V0.Company;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Company;

public class CompanyQueryHandler : IRequestHandler<CompanyQuery, IEnumerable<CompanyDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly UserContextReadOnly _UserContext;

    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    
    public CompanyQueryHandler(MasterDataContextReadOnly context,
        UserContextReadOnly usercontext,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _UserContext = usercontext;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<IEnumerable<CompanyDto>> Handle(CompanyQuery request, CancellationToken cancellationToken)
    {
        var user = _CurrentUserResolverService.GetUserID();
        IQueryable<Infrastructure.MasterData.FirmenDb> query = _Context.Firmen;

        if (!string.IsNullOrWhiteSpace(user))
        {
            var benutzer = await _UserContext.Benutzer
                .Where(q => q.ID == user)
                .Select(q => new { q.ID, q.BenGrpID, q.Inaktiv, q.Gesperrt })
                .FirstOrDefaultAsync();

            // An id that matches no Benutzer row throws instead of returning an empty result, so
            // an unknown id never gets the unfiltered list.
            if (benutzer == null)
                throw new System.InvalidOperationException($"user not found");
            
            var list = await _UserContext.BenutzerFirmen
                .Where(q => q.BenID == benutzer.ID )
                .Select(q => new { q.FirmaID })
                .ToListAsync();
            
            // Direct user assignments take precedence, and the group's companies are read only
            // when the user has none, so the two lists are never merged.
            if (list?.Count == 0)
                list = await _UserContext.BenutzergruppenFirmen
                    .Where(q => q.BenGrpID == benutzer.BenGrpID)
                    .Select(q => new { q.FirmaID })
                    .ToListAsync();

            // The query is rebuilt from _Context.Firmen, so a resolved user never sees inactive
            // companies, unlike the path with no user id.
            query = _Context.Firmen.Where(q => !q.Inaktiv);
            
            // An empty list adds no id filter, so a user with neither direct nor group assignments
            // sees every active company.
            if (list?.Count > 0)
            {
                var firmaIds = list.Select(q => q.FirmaID).ToList();
                // EF Core translates Contains on this in-memory id list into an SQL IN clause.
                query = query.Where(q => firmaIds.Contains(q.FirmaID));
            }
        }
        
        var companies = await query
            .OrderBy(q => q.Reihenfolge)
            .Select(
                q =>
                    new CompanyDto()
                    {
                        Id = q.FirmaID,
                        Description = q.Bezeichnung,
                    }
            )
            .ToListAsync(cancellationToken);

        return companies;
    }
}
