/*
 * Answers a PresenceTimeQuery with presence time bookings of the current user's company, totalled
 * per date, employee and booking type. Company and language come from the current user resolver.
 * Request values narrow an EF Core query that projects each single booking with an employee label
 * and a type description chosen by language. The rows are then folded in memory: the first row for
 * each key creates a PresenceTimeDto, and every row adds its duration to that total and is
 * appended as a detail. Groups appear in the order their first row was returned.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

public class PresenceTimeQueryHandler : IRequestHandler<PresenceTimeQuery, List<PresenceTimeDto>>
{
    private readonly EmployeeContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PresenceTimeQueryHandler(
        EmployeeContextReadOnly context,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<PresenceTimeDto>> Handle(
        PresenceTimeQuery request,
        CancellationToken cancellationToken
    )
    {
        // Company limits every row to the user's firm; language selects one of the three type
        // descriptions.
        var company = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        // Date and From/Until exclude each other, so giving both throws before any query runs;
        // From or Until alone is accepted.
        if (request.Date.HasValue &&
            (request.From.HasValue || request.Until.HasValue))
        {
            throw new Exception("Invalid parameters. Either Date or From-Until can be used, but not both");
        }

        var qryDb = _Context.PraesenzZeitenBuchSchlZeiten
            .Where(q => q.FirmaID == company);

        // A blank or whitespace-only employee id adds no filter, so all employees of the company
        // are returned.
        if (!string.IsNullOrWhiteSpace(request.EmployeeId))
        {
            qryDb = qryDb.Where(q => q.PraesenzZeiten.MitarbID == request.EmployeeId);
        }

        // DateTime.MinValue counts as unset; the match uses equality, so any time part must also
        // be equal.
        if (request.Date.HasValue && request.Date.Value > DateTime.MinValue)
        {
            qryDb = qryDb.Where(q => q.PraesenzZeiten.Datum == request.Date.Value);
        }

        // From and Until are inclusive and either may be used alone, e.g. From 1 March with Until
        // 31 March keeps both end days.
        if (request.From.HasValue && request.From.Value > DateTime.MinValue)
        {
            qryDb = qryDb.Where(q => q.PraesenzZeiten.Datum >= request.From.Value);
        }

        if (request.Until.HasValue && request.Until.Value > DateTime.MinValue)
        {
            qryDb = qryDb.Where(q => q.PraesenzZeiten.Datum <= request.Until.Value);
        }

        if (!string.IsNullOrWhiteSpace(request.PresenceTimeTypeId))
        {
            qryDb = qryDb.Where(q => q.PZBuchSchlID == request.PresenceTimeTypeId);
        }

        // Missing employee or booking key give empty strings; an employee code "E01 " with first
        // name "A" and last name "B" becomes "E01 - A B".
        var res = await qryDb.Select(q => new
        {
            Id = q.ID, // Einzelbuchung
            EmployeeId = q.PraesenzZeiten.MitarbID,
            Employee = q.PraesenzZeiten.Mitarbeiter_MitarbID != null ? string.Format("{0} - {1} {2}",
                q.PraesenzZeiten.Mitarbeiter_MitarbID.Kode.Trim(),
                q.PraesenzZeiten.Mitarbeiter_MitarbID.Vorname,
                q.PraesenzZeiten.Mitarbeiter_MitarbID.Nachname) : "",
            Date = q.PraesenzZeiten.Datum,
            PresenceTimeTypeId = q.PZBuchSchlID,
            PresenceTimeType = q.PraesenzZeitenBuchSchluessel != null ? q.PraesenzZeitenBuchSchluessel.Kode.Trim() : "",
            PresenceTimeTypeDescription = q.PraesenzZeitenBuchSchluessel != null ? CommonHelper.GetLanguageDescription(language, q.PraesenzZeitenBuchSchluessel.Bezeichnung1, q.PraesenzZeitenBuchSchluessel.Bezeichnung2, q.PraesenzZeitenBuchSchluessel.Bezeichnung3) : "",
            From = q.ZeitVon,
            Until = q.ZeitBis,
            Duration = q.Dauer,
            Annotation = q.Bemerkung
        })
            .ToListAsync(cancellationToken).ConfigureAwait(false);
        var result = new List<PresenceTimeDto>();
        if (res != null && res.Count > 0)
        {
            foreach (var item in res)
            {
                // The lookup is a linear scan over the groups built so far, keyed on date,
                // employee id and booking type id.
                var pres = result.FirstOrDefault(q => q.Date == item.Date && q.EmployeeId == item.EmployeeId && q.PresenceTimeTypeId == item.PresenceTimeTypeId);
                if (pres == null)
                {
                    // Label and description fields are taken from the first row of the group;
                    // Duration starts at zero and is summed below.
                    pres = new PresenceTimeDto()
                    {
                        Date = item.Date,
                        EmployeeId = item.EmployeeId,
                        Employee = item.Employee,
                        PresenceTimeTypeId = item.PresenceTimeTypeId,
                        PresenceTimeType = item.PresenceTimeType,
                        PresenceTimeTypeDescription = item.PresenceTimeTypeDescription,
                        Duration = 0,
                        Details = new List<PresenceTimeDetailDto>()
                    };
                    result.Add(pres);
                }
                // Durations 2.5 and 1.25 under one key give a total of 3.75 with two details; From
                // and Until are kept as decimals, not DateTime.
                pres.Duration += (decimal)item.Duration;
                pres.Details.Add(new PresenceTimeDetailDto()
                {
                    Id = item.Id,
                    Date = item.Date,
                    From = (decimal)item.From,
                    Until = (decimal)item.Until,
                    Duration = (decimal)item.Duration,
                    Annotation = item.Annotation
                });
            }
        }

        // No matching rows give an empty list, not null.
        return result;
    }
}
