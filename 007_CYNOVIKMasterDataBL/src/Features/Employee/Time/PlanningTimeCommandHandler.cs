/*
 * Creates, partially updates and deletes planned-time rows in SMPlanzeiten for the current user's
 * company. Each handler first reads the company ID from ICurrentUserResolverService, and every
 * lookup filters on FirmaID, so a row belonging to another company counts as not found. The input
 * and referenced rows are checked with Guard clauses before the try block, so those failures
 * surface as guard exceptions. Only the change itself and SaveChangesAsync run inside the try
 * block, where any error is rethrown as InvalidOperationException.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

using Ardalis.GuardClauses;

using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time
{
    /// <summary>
    /// Holds one Handle overload per command type. Each one returns true on success; no path
    /// returns false, because failures throw instead.
    /// </summary>
    public class PlanningTimeCommandHandler : IRequestHandler<PlanningTimePostCommand, bool>, IRequestHandler<PlanningTimePatchCommand, bool>, IRequestHandler<PlanningTimeDeleteCommand, bool>
    {
        /// <summary>
        /// This EF Core context is shared by all three handlers, and SaveChangesAsync commits
        /// whatever the current handler added, changed or removed.
        /// </summary>
        private readonly ServicemanagementContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PlanningTimeCommandHandler(ServicemanagementContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<bool> Handle(PlanningTimePostCommand request, CancellationToken cancellationToken)
        {
            // The null-forgiving operator only silences the compiler warning. The value is used
            // as-is in every FirmaID filter below.
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(request.TicketId);
            Guard.Against.NullOrWhiteSpace(request.EmployeeId);
            Guard.Against.Null(request.Date);

            // The query loads only ID and FirmaID. A ticket that belongs to another company yields
            // null and fails the next guard.
            var ticket = await _Context.Tickets
                .Where(q => q.ID == request.TicketId && q.FirmaID == companyId)
                .Select(q => new Pair<string, string>(q.ID, q.FirmaID))
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(ticket, nameof(ticket));

            var employee = await _Context.Mitarbeiter
                .Where(q => q.ID == request.EmployeeId && q.FirmaID == companyId)
                .Select(q => new Pair<string, string>(q.ID, q.FirmaID))
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(employee, nameof(employee));

            // The activity is optional. An empty or whitespace ActivityId skips the check, and the
            // value is still stored unchanged as AktID.
            if (!string.IsNullOrWhiteSpace(request.ActivityId))
            {
                var activity = await _Context.Aktivitaeten
                    .Where(q => q.ID == request.ActivityId && q.FirmaID == companyId)
                    .Select(q => new Pair<string, string>(q.ID, q.FirmaID))
                    .FirstOrDefaultAsync(cancellationToken);

                Guard.Against.Null(activity, nameof(activity));
            }

            try
            {
                // FirmaID is taken from the ticket that was found, which the filter above forces
                // to equal companyId.
                var planzeit = new SMPlanzeitenDb
                {
                    FirmaID = ticket.FirmaID,
                    TckID = ticket.ID,
                    MitArbID = employee.ID,
                    AktID = request.ActivityId,
                    Datum = request.Date
                };

                // The values are copied as given, for example From 8.5 and Until 12.0.
                planzeit.ZeitVon = request.From;
                planzeit.ZeitBis = request.Until;

                _Context.SMPlanzeiten.Add(planzeit);

                await _Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // Only the message texts of the caught exception and its direct inner exception go
                // into the new message. The exception objects themselves are not attached.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        public async Task<bool> Handle(PlanningTimePatchCommand request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(request.Id);

            // This is a tracked query, so the property changes below are detected by
            // SaveChangesAsync without an explicit Update call.
            var smPlanzeit = await _Context.SMPlanzeiten
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(smPlanzeit, nameof(smPlanzeit));

            try
            {
                // Only supplied fields change: an empty EmployeeId or a null Date, From or Until
                // keeps the stored value. For example, a patch with only Until = 17.0 updates
                // ZeitBis alone.
                if (!string.IsNullOrWhiteSpace(request.EmployeeId)) smPlanzeit.MitArbID = request.EmployeeId;

                if (request.Date != null) smPlanzeit.Datum = request.Date.Value;
                if (request.From != null) smPlanzeit.ZeitVon = request.From.Value;
                if (request.Until != null) smPlanzeit.ZeitBis = request.Until.Value;

                await _Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        public async Task<bool> Handle(PlanningTimeDeleteCommand request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(request.Id);

            var smPlanzeit = await _Context.SMPlanzeiten
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(smPlanzeit, nameof(smPlanzeit));

            try
            {
                // Remove only marks the tracked row as deleted. The DELETE is issued by
                // SaveChangesAsync.
                _Context.SMPlanzeiten.Remove(smPlanzeit);

                await _Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }
    }
}
