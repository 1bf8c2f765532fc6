/*
 * Answers an employee query for one company. It takes the company from the current user unless the
 * request names one, then builds a filtered read-only query over active employees and materialises
 * it through EmployeeHelper.Gets. A further single query loads team memberships for the returned
 * employees and attaches them. A filter is applied only for a request field that is non-blank, and
 * all applied filters must match.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee
{

    public class EmployeeQueryHandler : IRequestHandler<EmployeeQuery, List<EmployeeDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public EmployeeQueryHandler(
           MasterDataContextReadOnly context,
           ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<EmployeeDto>> Handle(EmployeeQuery request, CancellationToken cancellationToken)
        {
            // Parameter

            string company = "";
            // Any exception from the resolver is swallowed, so a missing user context leaves
            // company empty. The request's CompanyId can still supply it; otherwise the guard
            // below throws.
            try
            {
                var userId = _CurrentUserResolverService?.GetUserID();
                company = _CurrentUserResolverService?.GetCompanyID();
                var userLanguage = _CurrentUserResolverService?.GetUserLanguage();
            }
            catch { }
            // A non-blank CompanyId in the request takes precedence over the current user's
            // company.
            if (!string.IsNullOrWhiteSpace(request.CompanyId))
            {
                company = request.CompanyId;
            }
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(company, "Company");
            // A single Id becomes a one-element Ids list only when Ids is null. If both are given,
            // Ids is used and Id is ignored.
            if (request.Ids == null && !string.IsNullOrWhiteSpace(request.Id))
            {
                request.Ids = new List<string>() { request.Id };
            }

            // Read data

            var queriableEmployees = _Context.Mitarbeiter
                .WhereOnlyActive()
                .Where(q => q.FirmaID == company);

            // An empty Ids list is treated like no list: it adds no filter instead of returning
            // nothing.
            if (request.Ids != null && request.Ids.Any())
            {
                queriableEmployees = queriableEmployees.Where(q => request.Ids.Contains(q.ID));
            }
            if (!string.IsNullOrWhiteSpace(request.Language))
            {
                // This is an exact match against Adressen.KorrSprID after trimming both sides.
                // Only the request value is upper-cased, so " de" becomes "DE".
                queriableEmployees = queriableEmployees.Where(q => q.Adressen.KorrSprID.Trim() == request.Language.Trim().ToUpper());
            }
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // The Code, first-name and last-name filters are case-insensitive substring
                // matches on trimmed values. For example, Code "ab " matches a stored "XABC".
                queriableEmployees = queriableEmployees.Where(q => q.Kode.Trim().ToUpper().Contains(request.Code.Trim().ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(request.FirstName))
            {
                queriableEmployees = queriableEmployees.Where(q => q.Vorname.Trim().ToUpper().Contains(request.FirstName.Trim().ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(request.LastName))
            {
                queriableEmployees = queriableEmployees.Where(q => q.Nachname.Trim().ToUpper().Contains(request.LastName.Trim().ToUpper()));
            }
            if (!string.IsNullOrWhiteSpace(request.TeamId))
            {
                // The team's member IDs are read first in a separate query, then used as a list
                // filter on the employee query.
                var teamMitarbeiterId = await _Context.TeamsMitarbeiter
                    .Where(q => q.TeamID == request.TeamId)
                    .Select(q => q.MitArbID)
                    .ToListAsync(cancellationToken);
                if(!teamMitarbeiterId.Any())
                {
                    // With no members, the list gets one literal entry so the Contains filter is
                    // built from a non-empty list. Only an employee whose ID equals that literal
                    // would still match.
                    teamMitarbeiterId.Add("dummyId");
                }
                queriableEmployees = queriableEmployees.Where(q => teamMitarbeiterId.Contains(q.ID));
            }
            var employees = await EmployeeHelper.Gets(queriableEmployees, cancellationToken);

             // add team information

            if (employees.Any())
            {
                var employeeIds = employees
                    .Select(q => q.Id)
                    .ToList()
                    .ToList();
                // One query loads every team link for all returned employees, with each team code
                // trimmed, instead of one query per employee.
                var teamMitarbeiter = await _Context.TeamsMitarbeiter.
                    Where(q => employeeIds.Contains(q.MitArbID))
                    .Select(q => new
                    {
                        MitArbID = q.MitArbID,
                        Team = new IdCode
                        {
                            Id = q.TeamID,
                            Code = q.Teams.Kode.Trim()
                        }
                    })
                    .ToListAsync(cancellationToken);
                // The links are grouped per employee in memory. An employee without links gets an
                // empty Teams list, not null.
                foreach (var employee in employees)
                {
                    employee.Teams = teamMitarbeiter
                        .Where(q => q.MitArbID == employee.Id)
                        .Select(q => q.Team)
                        .ToList();
                }
            }
            return employees;
        }
    }
}
