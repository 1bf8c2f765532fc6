/*
 * Returns a company's teams with language-dependent descriptions and, on request, each team's
 * members. The company comes from the current user unless TeamQuery.CompanyId is set. The team
 * list is loaded in one query, and members are then fetched for each team in separate queries.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Features.Employee;
public class TeamQuery : IRequest<List<TeamDto>>
{
    /// <summary>
    /// FirmaID
    /// </summary>
    public string? CompanyId { get; set; }

    /// <summary>
    /// Only true loads members; null or false leaves each TeamDto.Employees null.
    /// </summary>
    public bool? ReadEmployees { get; set; }
}

public class TeamQueryHandler : IRequestHandler<TeamQuery, List<TeamDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public TeamQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<TeamDto>> Handle(TeamQuery request, CancellationToken cancellationToken)
    {
        // These resolver calls aren't wrapped in a try block, so any exception they raise reaches
        // the caller even when the request supplies CompanyId.
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language     = _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.Null(request, nameof(request));
        if (!string.IsNullOrWhiteSpace(request.CompanyId))
        {
            companyId = request.CompanyId;
        }
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var response = await _Context.Teams
                .Where(q => q.FirmaID == companyId)
                .Select(q => new TeamDto
                {
                    Id          = q.ID,
                    Code        = q.Kode,
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
                })
                .ToListAsync(cancellationToken);

        // Pro Team die Mitarbeiter holen
        foreach (var team in response)
        {
            // With ReadEmployees true, each team costs one more database round trip, e.g. 20 teams
            // mean 21 queries in total.
            if (request.ReadEmployees == true)
            {
                // Mitarbeitername aus Adressen.Bezeichnung
                team.Employees = await _Context.TeamsMitarbeiter
                    .Where(q => q.TeamID == team.Id)
                    .Select(q => new TeamEmployeeDto()
                    {
                        Id   = q.MitArbID,
                        Code = q.Mitarbeiter.Kode.Trim(),
                        Name = q.Mitarbeiter.Adressen.Bezeichnung,
                    })
                    .ToListAsync(cancellationToken);
            }
        }

        return response;


    }

}

public class TeamDto
{
    public string? Id {get; set;}
    public string? Code { get; set;}
    public string? Description {get; set;}

    /// <summary>
    /// Stays null unless the query ran with ReadEmployees true; a team without members then gets an
    /// empty list.
    /// </summary>
    public List<TeamEmployeeDto>? Employees { get; set; }
}
public class TeamEmployeeDto
{
    public string? Id{get; set;}
    public string? Code {get; set;}
    /// <summary>
    ///  Adressen.Bezeichnung
    /// </summary>
    public string? Name {get; set;}

}
