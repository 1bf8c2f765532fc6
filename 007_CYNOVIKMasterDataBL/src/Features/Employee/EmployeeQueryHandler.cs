/*
 * Builds a filtered, read-only employee query for one company and hands it to EmployeeHelper.Gets
 * to produce the result list. The company comes from the current user unless the request names
 * one. Optional filters narrow the query by ID, language, code, first name, last name and team
 * membership. Team membership needs a separate query first, and its ID list is then applied to the
 * main query.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Employee;

public class EmployeeQueryHandler : IRequestHandler<EmployeeQuery, List<EmployeeDto>>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public EmployeeQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<EmployeeDto>> Handle(EmployeeQuery request, CancellationToken cancellationToken)
    {
        string? Company = "";

        // Resolver failures are swallowed, so a request that carries its own CompanyId still
        // works; the user ID and language are read but discarded.
        try
        {
            _ = _CurrentUserResolverService?.GetUserID();
            Company = _CurrentUserResolverService?.GetCompanyID();
            _ = _CurrentUserResolverService?.GetUserLanguage();
        }
        catch
        {
        }

        #region Input Check
        if (!string.IsNullOrWhiteSpace(request.CompanyId))
        {
            Company = request.CompanyId;
        }

        Guard.Against.Null(request, nameof(request));
        // Fails when neither the user context nor the request yields a company, e.g. the resolver
        // throws and CompanyId is blank, so Company stays empty.
        Guard.Against.NullOrWhiteSpace(Company, "Company");
        #endregion        

        // Every later filter is appended to this query, which WhereOnlyActive and the company
        // restrict, so nothing runs against the database before the team lookup or the helper
        // call.
        var query = _Context.Mitarbeiter.WhereOnlyActive().Where(q => q.FirmaID == Company);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.ID == request.Id);
        }
        if (!string.IsNullOrWhiteSpace(request.Language))
        {
            query = query.Where(q => q.Adressen.KorrSprID.Trim() == request.Language.Trim().ToUpper());
        }
        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Code and the name filters match by case-insensitive substring after trimming, e.g.
            // Code ' ab ' keeps an employee whose Kode is 'XABY'; Language instead requires
            // equality.
            query = query.Where(q => q.Kode.Trim().ToUpper().Contains(request.Code.Trim().ToUpper()));
        }
        if (!string.IsNullOrWhiteSpace(request.FirstName))
        {
            query = query.Where(q => q.Vorname.Trim().ToUpper().Contains(request.FirstName.Trim().ToUpper()));
        }
        if (!string.IsNullOrWhiteSpace(request.LastName))
        {
            query = query.Where(q => q.Nachname.Trim().ToUpper().Contains(request.LastName.Trim().ToUpper()));
        }

        if (!string.IsNullOrWhiteSpace(request.TeamId))
        {
            // The team's member IDs are loaded right away, then used as a Contains filter on the
            // employee query.
            List<string> teamMitarbeiterId = await _Context.TeamsMitarbeiter.Where(q => q.TeamID == request.TeamId)
                                                                            .Select(q => q.MitArbID)
                                                                            .ToListAsync(cancellationToken);
            // Wenn es keine Mitarbeiter gibt, dann soll er auch keine Mitarbeiter im Team finden
            if (teamMitarbeiterId.Any() is false)
                teamMitarbeiterId.Add("dummyId");

            query = query.Where(q => teamMitarbeiterId.Contains(q.ID));
        }
        return await EmployeeHelper.Gets(query, cancellationToken);
    }
}
