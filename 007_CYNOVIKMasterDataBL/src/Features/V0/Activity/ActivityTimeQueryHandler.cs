using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity;

/// <summary>
/// Lists the time entries of activities of the current user's company, one row per period of an
/// entry. The periods are the ones PACK_SERVICE1.Settime2 books into the entry's time span
/// (AKTZEITEN.AktZeitZeitRaum): up to three "from-until" parts separated by ";", each time given
/// as hours:minutes after midnight (hours above 23 run past midnight); an empty until marks the
/// open period. From and Until are returned in seconds, the unit the time commands take.
/// </summary>
public class ActivityTimeQueryHandler(
    ServicemanagementContextReadOnly contextReadOnly,
    ICurrentUserResolverService currentUserResolverService) : IRequestHandler<ActivityTimeQuery, List<ActivityTimeDto>>
{
    private readonly ServicemanagementContextReadOnly _ContextReadOnly = contextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    public async Task<List<ActivityTimeDto>> Handle(ActivityTimeQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        var query = _ContextReadOnly.AktZeiten.Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.ID == request.Id);
        }

        // The entry the time service reports as open is read whatever its stored periods say.
        if (!string.IsNullOrWhiteSpace(request.IdOpenFromIos))
        {
            query = query.Where(q => q.ID == request.IdOpenFromIos);
        }

        if (request.Ids != null)
        {
            query = query.Where(q => request.Ids.Contains(q.ID));
        }

        if (!string.IsNullOrWhiteSpace(request.ActivityId))
        {
            query = query.Where(q => q.AktID == request.ActivityId);
        }

        if (!string.IsNullOrWhiteSpace(request.EmployeeId))
        {
            query = query.Where(q => q.MitarbID == request.EmployeeId);
        }

        // Limited to the employee of the signed-in user; a user without one sees no times.
        if (request.OnlyTheActivityTimesOfTheCurrentEmployee.GetValueOrDefault())
        {
            var userId = _CurrentUserResolverService.GetUserID();
            var employeeId = await _ContextReadOnly.Mitarbeiter
                .Where(q => q.FirmaID == companyId && q.BenID == userId)
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            query = query.Where(q => q.MitarbID == employeeId);
        }

        var entries = await query
            .OrderBy(q => q.Datum)
            .ThenBy(q => q.ID)
            .Select(q => new
            {
                q.ID,
                q.ZeitRaum,
                Dto = new ActivityTimeDto
                {
                    Id = q.ID,
                    TicketId = q.Aktivitaeten != null ? q.Aktivitaeten.TckID : null,
                    ActivityId = q.AktID,
                    Activity = q.Aktivitaeten != null && q.Aktivitaeten.Register_AktRegID != null ? string.Format("{0}-{1}-{2}", q.Aktivitaeten.Register_AktRegID.Kode.Trim(), q.Aktivitaeten.KJahr, q.Aktivitaeten.Nummer) : null,
                    Date = q.Datum,
                    EmployeeId = q.MitarbID,
                    Employee = q.Mitarbeiter_MitarbID == null ? null : string.Format("{0} {1}", q.Mitarbeiter_MitarbID.Vorname, q.Mitarbeiter_MitarbID.Nachname)
                }
            })
            .ToListAsync(cancellationToken);

        if (entries.Count == 0)
        {
            return new List<ActivityTimeDto>();
        }

        // Invoicing type and billing flag come from the entry's first invoicing line, as the time
        // commands read them.
        var entryIds = entries.Select(q => q.ID).ToList();
        var invoicings = await _ContextReadOnly.AktZeitenFakturierung
            .Where(q => entryIds.Contains(q.AktZeitID))
            .OrderBy(q => q.Position)
            .Select(q => new
            {
                q.AktZeitID,
                q.SMFakArtID,
                InvoicingType = q.SMFakturierArten == null ? null : string.Format("{0} - {1}", q.SMFakturierArten.Kode.Trim(), CommonHelper.GetLanguageDescription(language, q.SMFakturierArten.Bezeichnung1, q.SMFakturierArten.Bezeichnung2, q.SMFakturierArten.Bezeichnung3)),
                q.Fakturieren
            })
            .ToListAsync(cancellationToken);

        var result = new List<ActivityTimeDto>();

        foreach (var entry in entries)
        {
            var invoicing = invoicings.FirstOrDefault(q => q.AktZeitID == entry.ID);

            var period = 0;
            foreach (var part in (entry.ZeitRaum ?? "").Split(';'))
            {
                period++;

                var times = part.Split('-');
                var from = ToMinutes(times[0]);
                if (from == null)
                {
                    continue;
                }

                var until = times.Length > 1 ? ToMinutes(times[1]) : null;
                var openTime = until == null;

                // OpenTime true lists only open periods, false only closed ones; the entry reported
                // by the time service is open by that report.
                if (request.OpenTime.HasValue && string.IsNullOrWhiteSpace(request.IdOpenFromIos) && request.OpenTime.Value != openTime)
                {
                    continue;
                }

                result.Add(new ActivityTimeDto
                {
                    Id = entry.Dto.Id,
                    TicketId = entry.Dto.TicketId,
                    ActivityId = entry.Dto.ActivityId,
                    Activity = entry.Dto.Activity,
                    Date = entry.Dto.Date,
                    Period = period,
                    EmployeeId = entry.Dto.EmployeeId,
                    Employee = entry.Dto.Employee,
                    InvoicingTypeId = invoicing?.SMFakArtID,
                    InvoicingType = invoicing?.InvoicingType,
                    ToBilled = invoicing?.Fakturieren,
                    OpenTime = openTime,
                    From = from.Value * 60,
                    Until = until * 60
                });
            }
        }

        return result;
    }

    /// <summary>
    /// "8:30" gives 510 minutes, "25:00" 1500; a blank or unreadable time gives null.
    /// </summary>
    private static int? ToMinutes(string? time)
    {
        if (string.IsNullOrWhiteSpace(time))
        {
            return null;
        }

        var parts = time.Trim().Split(':');
        if (parts.Length != 2 || !int.TryParse(parts[0], out var hours) || !int.TryParse(parts[1], out var minutes))
        {
            return null;
        }

        return hours * 60 + minutes;
    }
}
