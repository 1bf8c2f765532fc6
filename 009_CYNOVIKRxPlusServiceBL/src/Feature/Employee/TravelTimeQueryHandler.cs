/*
 * Returns the newest employee time record of the current user's company as a TravelTimeDto. It
 * returns null when nothing matches or when the request gives no usable criteria. Explicit Ids
 * take priority over the employee search. Otherwise the employee's entries from the last five days
 * with the configured travel-time type are searched.
 */
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.RxPlusService.BL.Config;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Employee;

public class TravelTimeQueryHandler : IRequestHandler<TravelTimeQuery, TravelTimeDto>
{
	private EmployeeContextReadOnly _context;
	private IOptionsSnapshot<RxPlusServiceConfig> _config;
	private ICurrentUserResolverService _currentUserResolverService;

	public TravelTimeQueryHandler(EmployeeContextReadOnly context,
		IOptionsSnapshot<RxPlusServiceConfig> config,
		ICurrentUserResolverService currentUserResolverService)
	{
		_context = context;
		_config = config;
		_currentUserResolverService = currentUserResolverService;
	}

	public async Task<TravelTimeDto> Handle(TravelTimeQuery request, CancellationToken cancellationToken)
	{
		var companyId = _currentUserResolverService.GetCompanyID();
		var query = _context.MitarbeiterZeiten.Where(q => q.FirmaID == companyId);
		// The null-conditional makes a null Ids list count as empty. When Ids has entries,
		// EmployeeId and the configured time type are ignored, so a record of any time type may be
		// returned.
		if (request.Ids?.Count > 0)
		{
			query = query.Where(q => request.Ids.Contains(q.ID));
		}
		else if (!string.IsNullOrWhiteSpace(request.EmployeeId)
			&& !string.IsNullOrWhiteSpace(_config.Value.EmployeeTimeTypeIdTravelTime))
		{
			// The window starts at midnight five days before today, in local server time. For
			// example, if today is the 10th, records dated the 5th or later qualify.
			var fromDate = DateTime.Today.AddDays(-5);
			query = query.Where(q => q.MitArbID == request.EmployeeId
				&& q.Datum >= fromDate
				&& q.MitArbZeitVgID == _config.Value.EmployeeTimeTypeIdTravelTime);
		}
		else
		{
			// Without Ids, an employee and a configured travel-time type there is no filter to
			// apply, so null is returned instead of the company's latest record of any kind.
			return null!;
		}
		// Sorting by date and then by start time, both descending, makes FirstOrDefaultAsync pick
		// the latest entry. The result is null if the filtered set is empty.
		return await query
			.OrderByDescending(q => q.Datum)
			.ThenByDescending(q => q.StartZeit)
			.Select(q => new TravelTimeDto()
			{
				Id = q.ID,
				EmployeeId = q.MitArbID,
				Date = q.Datum,
				Duration = q.Dauer,
				From = q.StartZeit,
				Until = q.EndeZeit,
				OpenTime = q.EndeZeit == 0,
			})
			.FirstOrDefaultAsync(cancellationToken);
	}
}
