/*
 * Answers a planning-time query by merging two sources into one list of SMPlanningTimeDto.
 * Planning and activity times come from a PlanningTimeQuery sent through MediatR, copied field by
 * field. Travel times are read directly from the read-only employee context for the current
 * company and the configured travel-time type id. The requested PlanningTimeTypes decide which
 * sources run, and mediator rows come before travel rows in the result.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.RxPlusService.BL.Common.Enums;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Features.Employee
{
	public class SMPlanningTimeQueryHandler : IRequestHandler<SMPlanningTimeQuery, List<SMPlanningTimeDto>>
	{
		private IMediator _mediator;
		private EmployeeContextReadOnly _context;

		private readonly IOptionsSnapshot<RxPlusServiceConfig> _config;
		private readonly ICurrentUserResolverService _currentUserResolverService;

		public SMPlanningTimeQueryHandler(IMediator mediator, EmployeeContextReadOnly context, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
		{
			_mediator = mediator;
			_context = context;
			_config = config;
			_currentUserResolverService = currentUserResolverService;
		}

		public async Task<List<SMPlanningTimeDto>> Handle(SMPlanningTimeQuery request, CancellationToken cancellationToken)
		{
			// The company id filters only the travel-time branch; the mediator query is not given
			// it here.
			var companyId = _currentUserResolverService.GetCompanyID();

			// Zeiten
			var result = new List<SMPlanningTimeDto>();

			// A null or empty type list is replaced on the request itself with [None], so a bare
			// request returns planning times of every kind but no travel times.
			if(request.PlanningTimeTypes == null || request.PlanningTimeTypes.Count == 0)
			{
				request.PlanningTimeTypes = new List<SMPlanningTimeType> { SMPlanningTimeType.None };
			}

			if (request.PlanningTimeTypes.Contains(SMPlanningTimeType.None) || request.PlanningTimeTypes.Contains(SMPlanningTimeType.Activity))
			{
				// OnlyWithActivityIdSet is true only when Activity is asked without None, e.g.
				// [Activity, TravelTime] gives true, [None, Activity] gives false. Each returned
				// row's type is then re-derived from whether its ActivityId is blank.
				result.AddRange((await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V1.Employee.Time.PlanningTimeQuery()
				{
					Id = request.Id,
					EmployeeId = request.EmployeeId,
					TicketId = request.TicketId,
					ActivityId = request.ActivityId,
					DateFrom = request.DateFrom,
					DateUntil = request.DateUntil,
					OnlyWithActivityIdSet = request.PlanningTimeTypes.Contains(SMPlanningTimeType.Activity) && !request.PlanningTimeTypes.Contains(SMPlanningTimeType.None)
				}, cancellationToken)).ConvertAll(q => new SMPlanningTimeDto
				{
					Id = q.Id,
					EmployeeId = q.EmployeeId,
					Employee = q.Employee,
					Date = q.Date,
					From = q.From,
					Until = q.Until,
					ActivityId = q.ActivityId,
					ActivityCode = q.ActivityCode,
					ActivityState = q.ActivityState,
					ActivityType = q.ActivityType,
					TicketId = q.TicketId,
					TicketCode = q.TicketCode,
					TicketDescription = q.TicketDescription,
					TicketState = q.TicketState,
					TicketDocumentId = q.TicketDocumentId,
					AppointmentColorHex = q.AppointmentColorHex,
					PlanningTimeType = string.IsNullOrWhiteSpace(q.ActivityId) ? SMPlanningTimeType.None : SMPlanningTimeType.Activity,
					PriorityType = q.PriorityType,
					PriorityColorHex = q.PriorityColorHex,
					PriorityColorInt = q.PriorityColorInt,
				}));
			}

			// Only Id, the date range and EmployeeId narrow travel times; the request's TicketId
			// and ActivityId are not applied.
			if (request.PlanningTimeTypes != null && request.PlanningTimeTypes.Contains(SMPlanningTimeType.TravelTime))
			{
				var linqQuery = _context.MitarbeiterZeiten.Where(q => q.FirmaID == companyId && q.MitArbZeitVgID == _config.Value.EmployeeTimeTypeIdTravelTime);

				if (!string.IsNullOrWhiteSpace(request.Id))
				{		
					linqQuery = linqQuery.Where(q => q.ID == request.Id);
				}

				if (request.DateFrom != null && request.DateFrom.Value > DateTime.MinValue)
				{
					// Datum >= DateFrom's date keeps the whole start day even when Datum
					// carries a time, e.g. DateFrom 2024-03-05 10:00 matches from 2024-03-05 00:00
					// on.
					linqQuery = linqQuery.Where(q => q.Datum >= request.DateFrom.Value.Date);
				}

				// The upper bound is the exclusive midnight after DateUntil's day, so DateUntil at
				// 15:00 on day D still keeps rows timed later on D. DateTime.MinValue counts as no
				// bound, like null.
				if (request.DateUntil != null && request.DateUntil.Value > DateTime.MinValue)
				{
					linqQuery = linqQuery.Where(q => q.Datum < request.DateUntil.Value.Date.AddDays(1));
				}

				if (!string.IsNullOrWhiteSpace(request.EmployeeId))
				{
					linqQuery = linqQuery.Where(q => q.MitArbID == request.EmployeeId);
				}

				// Employee becomes "first last" from the linked Mitarbeiter, or null when none is
				// linked; ticket, activity and colour fields stay unset.
				result.AddRange(await linqQuery.Select(q => new SMPlanningTimeDto
				{
					Id = q.ID,
					EmployeeId = q.MitArbID,
					Employee = q.Mitarbeiter != null ? $"{q.Mitarbeiter.Vorname} {q.Mitarbeiter.Nachname}" : null,
					Date = q.Datum,
					From = q.StartZeit,
					Until = q.EndeZeit,

					PlanningTimeType = SMPlanningTimeType.TravelTime,

					// Planning related
					ActivityType = null,
					TicketState = null,
					ActivityState = null,
					PriorityType = null,
					PriorityColorInt = null,
				}).ToListAsync(cancellationToken));
			}

			return result;
		}
	}
}
