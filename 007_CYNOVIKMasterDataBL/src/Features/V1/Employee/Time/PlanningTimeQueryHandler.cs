/*
 * Returns the current company's planning time rows as a list of DTOs, filtered by whichever
 * request criteria are set and sorted by date and start time. One database query builds each DTO
 * with null-guarded lookups of related ticket, activity, priority and employee data. A second
 * query supplies ticket details for rows that have an activity but no direct ticket. A final
 * in-memory pass fills those rows and derives the priority colour and code text.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Employee.Time;

/// <summary>
/// Handles a PlanningTimeQuery with a single Handle call and keeps no state between calls beyond
/// the injected read-only context and user resolver.
/// </summary>
public class PlanningTimeQueryHandler : IRequestHandler<PlanningTimeQuery, List<PlanningTimeDto>>
{
    private readonly ServicemanagementContextReadOnly _servicemanagementContext;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public PlanningTimeQueryHandler(ServicemanagementContextReadOnly context
        , IMediator mediator
        , ICurrentUserResolverService currentUserResolverService
    )
    {
        _servicemanagementContext = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<List<PlanningTimeDto>> Handle(PlanningTimeQuery request, CancellationToken cancellationToken)
    {
        // Every query below starts from this company ID, so rows of other companies never reach
        // the result.
        var CompanyID = _currentUserResolverService.GetCompanyID();

        // Each optional filter narrows the same IQueryable and is applied only when its criterion
        // is set. A null, empty or whitespace ID, or a date at DateTime.MinValue, leaves the set
        // unfiltered on that criterion.
        IQueryable<SMPlanzeitenDb> smPlanzeiten = _servicemanagementContext.SMPlanzeiten
            .Where(q => q.FirmaID == CompanyID);
        if (!string.IsNullOrWhiteSpace(request.Id))
            smPlanzeiten = smPlanzeiten.Where(q => q.ID == request.Id);
        if (!string.IsNullOrWhiteSpace(request.TicketId))
            smPlanzeiten = smPlanzeiten.Where(q => q.TckID == request.TicketId);
        if (!string.IsNullOrWhiteSpace(request.ActivityId))
            smPlanzeiten = smPlanzeiten.Where(q => q.AktID == request.ActivityId);
        if (!string.IsNullOrWhiteSpace(request.EmployeeId))
            smPlanzeiten = smPlanzeiten.Where(q => q.MitArbID == request.EmployeeId);
        // A start of day D at 14:30 becomes midnight of day D-1, and only Datum values after that
        // pass, so the time part of DateFrom is ignored.
        if (request.DateFrom != null && request.DateFrom.Value > DateTime.MinValue)
            smPlanzeiten = smPlanzeiten.Where(q => q.Datum > request.DateFrom.Value.Date.AddDays(-1));
        if (request.DateUntil != null && request.DateUntil.Value > DateTime.MinValue)
            smPlanzeiten = smPlanzeiten.Where(q => q.Datum < request.DateUntil.Value.Date.AddDays(1)); // Bis-Datum inklusive!

        // A null flag counts as false.
        if (request.OnlyWithActivityIdSet ?? false)
            smPlanzeiten = smPlanzeiten.Where(q => !string.IsNullOrEmpty(q.AktID));

        // The projection runs in the database, so each navigation is null-checked and given a
        // fallback value instead of being read in C#.
        var result = await
            (from q in smPlanzeiten
                orderby q.Datum, q.ZeitVon
                select new PlanningTimeDto()
                {
                    // Fallbacks: ActivityType and both states become None, PriorityColorInt
                    // becomes 16777215, PriorityType becomes Normal, and the codes, description
                    // and employee name become null. The appointment colour uses the activity
                    // state's colour first, then the activity type's, and passes 0 when neither
                    // exists.
                    Id = q.ID,
                    TicketId = q.TckID, //Direct on planning time
                    TicketDocumentId = q.Tickets.DokID,
                    ActivityId = q.AktID,

                    ActivityType =
                        (q.Aktivitaeten.AktivitaetenArten != null)
                            ? (ActivityType)q.Aktivitaeten.AktivitaetenArten.EingabeArt
                            : ActivityType.None,
                    TicketState = q.Tickets != null && q.Tickets.SMZustaende != null
                        ? (SMState)q.Tickets.SMZustaende.Status
                        : SMState.None,

                    TicketCode = q.Tickets != null
                        ? string.Format("{0}-{1}-{2}", q.Tickets.Register_TckRegID.Kode.Trim(), q.Tickets.KJahr, q.Tickets.Nummer)
                        : null,
                    TicketDescription = q.Tickets != null ? q.Tickets.Beschreibung : null,
                    ActivityCode = q.Aktivitaeten != null
                        ? string.Format("{0}-{1}-{2}", q.Aktivitaeten.Register_AktRegID.Kode.Trim(), q.Aktivitaeten.KJahr,
                            q.Aktivitaeten.Nummer)
                        : null,
                    PriorityColorInt = q.Tickets != null && q.Tickets.Prioritaeten != null
                        ? q.Tickets.Prioritaeten.Farbe
                        : 16777215,
                    PriorityType = q.Tickets != null && q.Tickets.Prioritaeten != null
                        ? (PriorityType)q.Tickets.Prioritaeten.Outlook
                        : PriorityType.Normal,
                    ActivityState = q.Aktivitaeten != null && q.Aktivitaeten.SMZustaende != null
                        ? (SMState)q.Aktivitaeten.SMZustaende.Status
                        : SMState.None,
                    EmployeeId = q.MitArbID,
                    Employee = q.Mitarbeiter != null ? string.Format("{0} {1}", q.Mitarbeiter.Vorname, q.Mitarbeiter.Nachname) : null,
                    Date = q.Datum,
                    From = q.ZeitVon,
                    Until = q.ZeitBis,
                    AppointmentColorHex =
                        ExchangeHelper.GetExchangeColorAsHex(q.Aktivitaeten != null
                            ? (q.Aktivitaeten.SMZustaende != null
                                ? q.Aktivitaeten.SMZustaende.OutlookKatFarbe
                                : (q.Aktivitaeten.AktivitaetenArten != null
                                    ? q.Aktivitaeten.AktivitaetenArten.OutlookKatFarbe
                                    : 0))
                            : 0),
                }).ToListAsync(cancellationToken);

        // An empty result returns a new empty list at once, which also skips the second query.
        if (!result.Any())
            return new();

        // Only rows without a direct TicketId but with an ActivityId need the activity's ticket.
        // Distinct keeps the second query's ID list short.
        var activityIds = result.Where(q => string.IsNullOrWhiteSpace(q.TicketId) && !string.IsNullOrWhiteSpace(q.ActivityId)).Select(q => q.ActivityId).Distinct()
            .ToList();

        // Loads the ticket of each of these activities in one query. Activities without a ticket
        // are dropped, so their rows keep an empty TicketId.
        var activitiesToTickets = await (from q in _servicemanagementContext.Aktivitaeten
            where (activityIds.Contains(q.ID) && q.Tickets != null)
            select new
            {
                ActivityId = q.ID,
                TicketId = q.Tickets.ID,
                TicketState = (q.Tickets != null && q.Tickets.SMZustaende != null) ? (SMState)q.Tickets.SMZustaende.Status : SMState.None,
                TicketCode = (q.Tickets != null) ? string.Format("{0}-{1}-{2}", q.Tickets.Register_TckRegID.Kode.Trim(), q.Tickets.KJahr, q.Tickets.Nummer) : null,
                TicketDescription = (q.Tickets != null) ? q.Tickets.Beschreibung : null
            }
        ).ToListAsync(cancellationToken);

        foreach (var item in result)
        {
            //nullable "TicketID"
            if (string.IsNullOrWhiteSpace(item.TicketId))
            {
                // A linear search per row in the small lookup list. A missing match leaves the row
                // unchanged.
                var activity = activitiesToTickets.FirstOrDefault(q => q.ActivityId == item.ActivityId);
                if (activity != null)
                {
                    // The ticket ID, state, code and description are copied from the activity's
                    // ticket.
                    item.TicketId = activity.TicketId;
                    item.TicketState = activity.TicketState;
                    item.TicketCode = activity.TicketCode;
                    item.TicketDescription = activity.TicketDescription;
                }
            }


            // An explicit priority colour wins only when it is positive and not the 16777215
            // fallback. Otherwise the PriorityType picks a fixed colour. Example: colour 0 with
            // High gives "#FF6161", and the fallback with Normal gives "#333B47".
            if (item.PriorityColorInt is > 0 and not 16777215)
            {
                item.PriorityColorHex = CommonHelper.RadixRgbIntToHex(item.PriorityColorInt);
            }
            else if (item.PriorityType == PriorityType.High)
            {
                item.PriorityColorHex = "#FF6161";
            }
            else if (item.PriorityType == PriorityType.Low)
            {
                item.PriorityColorHex = "#D3D3D3";
            }
            else
            {
                item.PriorityColorHex = "#333B47"; // GERMAN GRAY (DARK)
            }
            // This runs after the ticket fill, so codes taken from an activity's ticket are passed
            // through the same helper.
            if (!String.IsNullOrWhiteSpace(item.TicketCode)) item.TicketCode = RadixHelper.GetCodeWithoutDoubleYear(item.TicketCode);
            if (!String.IsNullOrWhiteSpace(item.ActivityCode)) item.ActivityCode = RadixHelper.GetCodeWithoutDoubleYear(item.ActivityCode);
        }

        // The list keeps the database order of date then start time, because the loop only changes
        // items in place.
        return result;
    }
}
