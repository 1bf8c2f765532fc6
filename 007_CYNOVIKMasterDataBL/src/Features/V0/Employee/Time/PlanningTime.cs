/*
 * Defines the requests for creating, patching, deleting and listing planned time entries, along
 * with the handler that answers the list query. The handler first limits entries to the current
 * user's company. It then narrows them by each filter that is set, sorts them by date and start
 * time, and returns them as DTOs that carry ticket and activity states and the employee's full
 * name.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

public class PlanningTimePostCommand: IRequest<bool>
{
    public string? TicketId { get; set; }
    public string? ActivityId { get; set; }
    public string? EmployeeId { get; set; }
    public DateTime Date { get; set; }
    public double From { get; set; }
    public double Until { get; set; }
}

public class PlanningTimePatchCommand: IRequest<bool>
{
    public string Id { get; set; }
    public string EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public double? From { get; set; }
    public double? Until { get; set; }
}

public class PlanningTimeDeleteCommand: IRequest<bool>
{
    public string Id { get; set; }
}

public class PlanningTimeDto
{
    public string? Id { get; set; }
	public string? TicketId { get; set; }
	public string? ActivityId { get; set; }
	public SMState TicketState { get; set; }
	public SMState ActivityState { get; set; }
	public string? EmployeeId { get; set; }
	public string? Employee { get; set; }
	public DateTime? Date { get; set; }
	public double? From { get; set; }
	public double? Until { get; set; }
}

public class PlanningTimeQuery: IRequest<List<PlanningTimeDto>>
{
	public string? Id { get; set; }
	public string? ActivityId { get; set; }
	public string? TicketId { get; set; }
	public string? EmployeeId { get; set; }
	public DateTime? Date { get; set; }
}

public class PlanningTimeQueryHandler(
		ServicemanagementContextReadOnly context,
		ICurrentUserResolverService currentUserResolverService)
    : IRequestHandler<PlanningTimeQuery, List<PlanningTimeDto>>
{
	private readonly ServicemanagementContextReadOnly _Context = context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Each filter is added to the IQueryable, so all of them run as one database query at
    /// ToListAsync. An Id that is null, empty or whitespace skips its filter, so a request with no
    /// filters returns every entry of the company.
    /// </summary>
    public async Task<List<PlanningTimeDto>> Handle(PlanningTimeQuery request, CancellationToken cancellationToken)
    {
	    // The company filter is always applied first, so an entry from another company is not
	    // returned even when its Id is given.
	    var companyId = _CurrentUserResolverService.GetCompanyID();
	    var result = _Context.SMPlanzeiten
		    .Where(q => q.FirmaID == companyId);

		if (!string.IsNullOrWhiteSpace(request.Id))
		{
			result = result.Where(q => q.ID == request.Id);
		}

		if (!string.IsNullOrWhiteSpace(request.TicketId))
		{
			result = result.Where(q => q.TckID == request.TicketId);
		}

		if (!string.IsNullOrWhiteSpace(request.ActivityId))
		{
			result = result.Where(q => q.AktID == request.ActivityId);
		}

		if (!string.IsNullOrWhiteSpace(request.EmployeeId))
		{
			result = result.Where(q => q.MitArbID == request.EmployeeId);
		}

		// A date equal to DateTime.MinValue counts as no filter. Otherwise the stored date must
		// equal the requested value exactly, including any time of day.
		if (request.Date is not null && request.Date > DateTime.MinValue)
		{
			result = result.Where(q => q.Datum == request.Date);
		}

		// A missing ticket or activity, or one without a state row, maps to SMState.None. A
		// missing employee leaves Employee null, while an employee with both names set gives
		// "first last".
		return await result
			.OrderBy(q => q.Datum)
			.ThenBy(q => q.ZeitVon)
			.Select(q => new PlanningTimeDto
			{
				Id = q.ID,
				TicketId = q.TckID,
				ActivityId = q.AktID,
				TicketState = q.Tickets != null && q.Tickets.SMZustaende != null ? (SMState)q.Tickets.SMZustaende.Status : SMState.None,
				ActivityState = q.Aktivitaeten != null && q.Aktivitaeten.SMZustaende != null ? (SMState)q.Aktivitaeten.SMZustaende.Status : SMState.None,
				EmployeeId = q.MitArbID,
				Employee = q.Mitarbeiter != null ? $"{q.Mitarbeiter.Vorname} {q.Mitarbeiter.Nachname}" : null,
				Date = q.Datum,
				From = q.ZeitVon,
				Until = q.ZeitBis
			})
			.ToListAsync(cancellationToken);
    }
}
