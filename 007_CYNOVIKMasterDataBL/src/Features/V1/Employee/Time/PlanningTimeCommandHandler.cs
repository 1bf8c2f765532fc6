/*
 * Creates, changes and deletes planned-time rows (SMPlanzeiten) for the current user's company,
 * with each of the three request types dispatched here through MediatR. Each handler scopes its
 * lookups to the company ID from the current-user service and checks its input with guard clauses.
 * It then writes through the shared EF Core context. After the database change, it asks the
 * mediator whether the Exchange settings are valid and, if they are, sends a follow-up command to
 * create, update or delete the matching appointment. Failures in the write-and-sync step are
 * rethrown as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Exchange;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Employee.Time;

public class PlanningTimeCommandHandler :
    IRequestHandler<PlanningTimePostCommand, string>,
    IRequestHandler<PlanningTimePatchCommand, string>,
    IRequestHandler<PlanningTimeDeleteCommand, bool>
{
    private ServicemanagementContext _context;
    private IMediator _mediator;
    private ICurrentUserResolverService _currentUserResolverService;

    public PlanningTimeCommandHandler(
        ServicemanagementContext context,
        IMediator mediator,
        ICurrentUserResolverService currentUserResolverService
        )
    {
        _context = context;
        _mediator = mediator;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(PlanningTimePostCommand request, CancellationToken cancellationToken)
    {
        // The ! only silences the compiler. Every lookup below filters on this ID, so a row
        // belonging to another company fails its guard just like a missing row.
        string companyId = _currentUserResolverService.GetCompanyID()!;
        // Used only to choose the language of the error text when neither TicketId nor ActivityId
        // is given.
        UserLanguage? userLanguage = _currentUserResolverService.GetUserLanguage();
        Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
        Guard.Against.Null(request.Date, nameof(request.Date));

        // Projects only ID and FirmaID, so this existence check reads no full employee row; the
        // guard then throws when FirstOrDefaultAsync returns null.
        var employee = await _context.Mitarbeiter
            .Select(q => new
            {
                q.ID,
                q.FirmaID
            })
            .FirstOrDefaultAsync(q => q.ID == request.EmployeeId && q.FirmaID == companyId, cancellationToken);
        Guard.Against.Null(employee, "employee");

        // TicketId and ActivityId are each optional and may both be given, but any one that is
        // given must exist in the same company.
        if (!string.IsNullOrWhiteSpace(request.TicketId))
        {
            var ticket = await _context.Tickets
            .Select(q => new
            {
                q.ID,
                q.FirmaID
            })
            .FirstOrDefaultAsync(q => q.ID == request.TicketId && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(ticket, "ticket");
        }

        if (!string.IsNullOrWhiteSpace(request.ActivityId))
        {
            var activity = await _context.Aktivitaeten
                .Select(q => new
                {
                    q.ID,
                    q.FirmaID
                })
                .FirstOrDefaultAsync(q => q.ID == request.ActivityId && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(activity, "activity");
        }

        // This runs after the lookups. When both IDs are blank, neither lookup ran, and the
        // request is rejected with a German, Italian or English message.
        if (string.IsNullOrWhiteSpace(request.TicketId) && string.IsNullOrWhiteSpace(request.ActivityId))
        {
            throw new InvalidDataException(CommonHelper.GetLanguageDescription(userLanguage, "TicketId oder AktivitätId muss übergeben werden", "Il TicketId o l'ActivityId deve essere presente", "TicketId or ActivityId must be passed"));
        }

        // Caps the end value on the request object itself: for example, Until = 90000 is stored as
        // 86400, while 3600 is left unchanged.
        if (request.Until > 86400)
        {
            request.Until = 86400;
        }

        try
        {
            // Datum keeps only the date part of request.Date, so any time of day passed in is
            // dropped.
            var planningTime = new SMPlanzeitenDb
            {
                FirmaID = companyId,
                MitArbID = employee.ID,
                TckID = request.TicketId,
                AktID = request.ActivityId,
                Datum = request.Date.Date,
                ZeitVon = request.From,
                ZeitBis = request.Until
            };
            _context.SMPlanzeiten.Add(planningTime);

            // The row is saved before the Exchange sync. If the sync throws, the new row stays
            // stored while the caller still receives an exception.
            await _context.SaveChangesAsync(cancellationToken);

            var isValidExchangeSettings = await _mediator.Send(new ExchangeRadixValidSettingsQuery(), cancellationToken);
            if (isValidExchangeSettings)
            {
                await _mediator.Send(new ExchangeRadixCreateUpdateAppointmentCommand
                {
                    PlanningTimeId = planningTime.ID
                }, cancellationToken);
            }
            return planningTime.ID!;
        }
        catch (Exception ex)
        {
            // Exceptions from the guards above are not caught here. Only failures in this block
            // are wrapped, and only their message and inner message survive, as text.
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    public async Task<string> Handle(PlanningTimePatchCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID()!;
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        // Filtering on FirmaID makes an ID from another company behave as not found, so the guard
        // throws.
        SMPlanzeitenDb? planningTime = await _context.SMPlanzeiten.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(planningTime, "planningTime");

        // Until is nullable in this command. A null value compares false against 86400, so it
        // stays null and leaves ZeitBis unchanged below.
        if (request.Until > 86400)
        {
            request.Until = 86400;
        }

        try
        {
            // Only the supplied fields overwrite the row. A blank EmployeeId keeps the current
            // employee, and the ticket and activity links are not touched here.
            if (!string.IsNullOrWhiteSpace(request.EmployeeId))
                planningTime.MitArbID = request.EmployeeId;

            if (request.Date.HasValue)
                planningTime.Datum = request.Date.Value.Date;

            if (request.From.HasValue)
                planningTime.ZeitVon = request.From.Value;

            if (request.Until.HasValue)
                planningTime.ZeitBis = request.Until.Value;

            // As in the create handler, the change is saved before the sync, so a failing sync
            // still leaves the update stored.
            await _context.SaveChangesAsync(cancellationToken);

            var isValidExchangeSettings = await _mediator.Send(new ExchangeRadixValidSettingsQuery(), cancellationToken);
            if (isValidExchangeSettings)
            {
                await _mediator.Send(new ExchangeRadixCreateUpdateAppointmentCommand
                {
                    PlanningTimeId = planningTime.ID
                }, cancellationToken);
            }
            return planningTime.ID!;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    public async Task<bool> Handle(PlanningTimeDeleteCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID()!;
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        SMPlanzeitenDb? planningTime = await _context.SMPlanzeiten.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(planningTime, "planningTime");

        try
        {
            // The Exchange appointment is deleted only when the row has an OutlookEntryID, its
            // employee has an OutlookName and the settings are valid. Otherwise only the database
            // row is removed.
            if (!string.IsNullOrWhiteSpace(planningTime.OutlookEntryID))
            {
                // Reads the employee only for OutlookName, which the delete command needs to
                // address that person's calendar.
                var employee = await _context.Mitarbeiter.Where(q => q.ID == planningTime.MitArbID)
                    .Select(q => new
                    {
                        q.ID,
                        q.OutlookName,
                    })
                    .FirstOrDefaultAsync(cancellationToken);

                if (employee != null && !string.IsNullOrWhiteSpace(employee.OutlookName))
                {
                    var isValidExchangeSettings = await _mediator.Send(new ExchangeRadixValidSettingsQuery(), cancellationToken);
                    if (isValidExchangeSettings)
                    {
                        await _mediator.Send(new ExchangeRadixDeleteAppointmentCommand
                        {
                            OutlookEntryId = planningTime.OutlookEntryID,
                            EwsItemId = planningTime.EwsItemID,
                            EmployeeOutlookName = employee.OutlookName
                        }, cancellationToken);
                    }
                }
            }

            // Removal comes after the Exchange delete. If that delete throws, the row stays in the
            // database and the caller gets the wrapped exception.
            _context.SMPlanzeiten.Remove(planningTime);
            await _context.SaveChangesAsync(cancellationToken);
            // Success always returns true; every failure surfaces as an exception rather than as
            // false.
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }
}
