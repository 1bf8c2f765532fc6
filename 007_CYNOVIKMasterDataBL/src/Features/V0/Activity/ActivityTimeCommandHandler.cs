/*
 * Handles three MediatR commands that post, patch or delete activity time entries, and returns
 * true on success. Each handler works out its values and passes them to
 * PackService1.Settime2Async, which runs against the servicemanagement context. It then writes a
 * protocol entry through the separate protocol context and saves the servicemanagement context.
 * Post checks that the activity and employee exist and books a new time. Patch and delete first
 * look up an existing time by its Id. Exceptions thrown inside each try block are rethrown as
 * InvalidOperationException, carrying only the message and the inner message.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity;

public class ActivityTimeCommandHandler(
    ServicemanagementContext context,
    ProtokollContext protokollContext,
    IMediator mediator,
    IPackService1 packService1,
    IPackService2 packService2,
    ICurrentUserResolverService currentUserResolverService) :
        IRequestHandler<ActivityTimePostCommand, bool>,
        IRequestHandler<ActivityTimePatchCommand, bool>,
        IRequestHandler<ActivityTimeDeleteCommand, bool>
{
    /// <summary>
    /// The servicemanagement context is passed into every Settime and Updateaktzeit call and saved
    /// at the end of each handler, so changes tracked by those calls are persisted together;
    /// protocol entries go through the separate protocol context.
    /// </summary>
    private readonly ServicemanagementContext _Context = context;
    private readonly ProtokollContext _ProtokollContext = protokollContext;
    private readonly IPackService1 _PackService1 = packService1;
    private readonly IPackService2 _PackService2 = packService2;
    private readonly IMediator _Mediator = mediator;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    public async Task<bool> Handle(ActivityTimePostCommand request, CancellationToken cancellationToken)
    {
        // Date must be non-null because request.Date.Value is read later; these guards sit outside
        // the try block, so their exceptions reach the caller unwrapped.
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.ActivityId, $"{nameof(request)}.{nameof(request.ActivityId)}");
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.EmployeeId, $"{nameof(request)}.{nameof(request.EmployeeId)}");
        Ardalis.GuardClauses.Guard.Against.Null(request.Date, $"{nameof(request)}.{nameof(request.Date)}");

        // Only ID and FirmaID are loaded; the activity's FirmaID is the company passed to Settime
        // and to the protocol.
        var aktivitaet = await _Context.Aktivitaeten
            .Select(q => new { q.ID, q.FirmaID })
            .FirstOrDefaultAsync(q => q.ID == request.ActivityId, cancellationToken);
        Ardalis.GuardClauses.Guard.Against.Null(aktivitaet);

        var employee = await _Context.Mitarbeiter
            .Select(q => new { q.ID, q.FirmaID })
            .FirstOrDefaultAsync(q => q.ID == request.EmployeeId, cancellationToken);
        Ardalis.GuardClauses.Guard.Against.Null(employee);

        try
        {
            // Both request values are divided by 60 and floored, so a From of 32430 becomes 540.
            var from = decimal.Floor(Convert.ToDecimal(request.From) / 60);
            var until = 0m;

            if (request.Until != null)
            {
                until = decimal.Floor(Convert.ToDecimal(request.Until) / 60);

                // An end below the start but above zero gets 1440 added, so from 1380 and until 60
                // gives 1500; an until of 0 (or a missing Until) stays 0.
                if (until < from && until > 0) { until += 1440; }
            }

            // Reads the open times of this activity and employee before the new time is booked.
            var activityTimes = await _Mediator
                .Send(new ActivityTimeQuery
                {
                    ActivityId = aktivitaet.ID,
                    EmployeeId = employee.ID,
                    OpenTime = true,
                });

            if (activityTimes is { Count: > 0 })
            {
                // When there are several open times, the one with the lowest Id wins, and ties go
                // to the lowest Period.
                var activityTime = activityTimes
                    .OrderBy(q => q.Id)
                    .ThenBy(q => q.Period)
                    .FirstOrDefault();

                if (activityTime is not null)
                {
                    var from2 = activityTime.From / 60;

                    // The earliest open time is set to run from its own start to the new start,
                    // with its own period, Id and invoicing type; the result of this call is not
                    // checked.
                    await _PackService1
                        .Settime2Async(
                            _Context,
                            aktivitaet.FirmaID,
                            employee.ID,
                            aktivitaet.ID,
                            activityTime.InvoicingTypeId,
                            request.Date.Value,
                            from2,
                            from,
                            1,
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            activityTime.Period,
                            activityTime.Id,
                            string.Empty,
                            1);
                }
            }

            // Books the new time with period 0 and no time Id; the returned time Id and message
            // are used in the protocol text.
            var (dauer, p_Zeitid, Fehlertext) = await _PackService1
                .Settime2Async(
                    _Context,
                    aktivitaet.FirmaID,
                    employee.ID,
                    aktivitaet.ID,
                    request.InvoicingTypeId,
                    request.Date.Value,
                    from,
                    until,
                    1,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    0,
                    string.Empty,
                    string.Empty,
                    1);
            // Settime gives the duration, or null with the reason in Fehlertext.
            if (dauer == null) throw new InvalidOperationException($"PackService.Settime: {Fehlertext}");

            // period and start keep these defaults unless the second query finds an open time.
            var period = 0;
            var start = false;

            // Reads open times again, so it sees the state left by the Settime calls above.
            activityTimes = await _Mediator
                .Send(new ActivityTimeQuery
                {
                    ActivityId = aktivitaet.ID,
                    EmployeeId = employee.ID,
                    OpenTime = true,
                });

            if (activityTimes is { Count: > 0 })
            {
                var activityTime = activityTimes
                    .OrderBy(q => q.Id)
                    .ThenBy(q => q.Period)
                    .FirstOrDefault();

                if (activityTime is not null)
                {
                    // The returned time Id is replaced by the earliest open time's Id, so the
                    // protocol reports that Id whenever an open time exists.
                    p_Zeitid = activityTime.Id;
                    period = activityTime.Period;

                    // Only a time posted without an end, whose open entry has a period above 0, is
                    // updated and marked as started.
                    if (until == 0 && period > 0)
                    {
                        await _PackService2.Updateaktzeit12Async(_Context, aktivitaet.FirmaID, p_Zeitid, from, until, period, string.Empty, 1, activityTime.InvoicingTypeId);

                        var aktzeit = await _Context.AktZeiten
                            .FirstOrDefaultAsync(q => q.ID == p_Zeitid, cancellationToken);
                        if (aktzeit is not null)
                        {
                            // The change is made on the tracked entity and reaches the database
                            // through SaveChangesAsync below.
                            aktzeit.Gestartet = true;
                            start = true;
                        }
                    }
                }
            }

            // A started time is logged as STARTED with its period; every other post is logged as
            // INFO, even when Fehlertext is empty.
            if (start)
            {
                await ProtocollHelper.CreateProtocoll(
                    _ProtokollContext,
                    aktivitaet.FirmaID,
                    _CurrentUserResolverService.GetUserID(),
                    "WS_ActivityTimePost",
                    "STARTED",
                    $"Info on call PackService.Settime: {Fehlertext} (ZeitId:{p_Zeitid} - Periode:{period})",
                    cancellationToken);
            }
            else
            {
                await ProtocollHelper.CreateProtocoll(
                    _ProtokollContext,
                    aktivitaet.FirmaID,
                    _CurrentUserResolverService.GetUserID(),
                    "WS_ActivityTimePost",
                    "INFO",
                    $"Info on call PackService.Settime: {Fehlertext} (ZeitId:{p_Zeitid})",
                    cancellationToken);
            }

            // Persists the Gestartet flag and any other changes tracked in the servicemanagement
            // context.
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            // The original exception is not passed as the inner exception, so only its type-free
            // message text and the inner message survive.
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    public async Task<bool> Handle(ActivityTimePatchCommand request, CancellationToken cancellationToken)
    {
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id, $"{nameof(request)}.{nameof(request.Id)}");
        // Period must lie between 1 and 3 inclusive.
        Ardalis.GuardClauses.Guard.Against.OutOfRange(request.Period, nameof(request.Period), 1, 3);

        // The time is found through its billing row, which supplies the company, employee,
        // activity, date and billing type that Settime needs; if several rows match, the first one
        // returned is used.
        var aktivitaetzeit = await _Context.AktZeitenFakturierung
            .Where(q => q.AktZeiten.ID == request.Id)
            .Select(q => new
            {
                ID = q.AktZeiten.ID,
                q.FirmaID,
                MitarbID = q.AktZeiten.MitarbID,
                q.AktID,
                Datum = q.AktZeiten.Datum,
                q.SMFakArtID
            })
            .FirstOrDefaultAsync(cancellationToken);
        // An unknown Id throws here, outside the try block, before anything is changed.
        Ardalis.GuardClauses.Guard.Against.Null(aktivitaetzeit);

        try
        {
            // The same conversion as in the post handler: divide by 60, floor, and add 1440 to an
            // end that is below the start but above zero.
            var from = decimal.Floor(Convert.ToDecimal(request.From) / 60);
            var until = 0m;

            if (request.Until != null)
            {
                until = decimal.Floor(Convert.ToDecimal(request.Until) / 60);

                if (until < from && until > 0) { until += 1440; }
            }

            // Passing the existing Id and request.Period directs Settime at that period of the
            // stored time instead of creating a new one; a null Datum throws here and is wrapped
            // by the catch.
            var (dauer, _, Fehlertext) = await _PackService1
                .Settime2Async(
                    _Context,
                    aktivitaetzeit.FirmaID,
                    aktivitaetzeit.MitarbID,
                    aktivitaetzeit.AktID,
                    aktivitaetzeit.SMFakArtID,
                    aktivitaetzeit.Datum.Value,
                    from,
                    until,
                    1,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    request.Period,
                    aktivitaetzeit.ID,
                    string.Empty,
                    1);
            // Settime gives the duration, or null with the reason in Fehlertext.
            if (dauer == null) throw new InvalidOperationException($"PackService.Settime: {Fehlertext}");

            // Unlike the post handler, a protocol entry is written only when Settime returns a
            // non-blank message.
            if (!string.IsNullOrWhiteSpace(Fehlertext))
            {
                await ProtocollHelper.CreateProtocoll(
                    _ProtokollContext,
                    aktivitaetzeit.FirmaID,
                    _CurrentUserResolverService.GetUserID(),
                    $"WS_{nameof(ActivityTimePatchCommand)}",
                    "INFO",
                    $"Info on call PackService.Settime: {Fehlertext} (ZeitId:{aktivitaetzeit.ID})",
                    cancellationToken);
            }

            // Saves whatever Settime tracked in the servicemanagement context.
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    public async Task<bool> Handle(ActivityTimeDeleteCommand request, CancellationToken cancellationToken)
    {
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id, $"{nameof(request)}.{nameof(request.Id)}");
        // The same 1 to 3 inclusive range as the patch handler applies.
        Ardalis.GuardClauses.Guard.Against.OutOfRange(request.Period, nameof(request.Period), 1, 3);

        // Uses the same billing-row lookup as the patch handler to get the stored time's context.
        var aktivitaetzeit = await _Context.AktZeitenFakturierung
            .Where(q => q.AktZeiten.ID == request.Id)
            .Select(q => new
            {
                ID = q.AktZeiten.ID,
                q.FirmaID,
                MitarbID = q.AktZeiten.MitarbID,
                q.AktID,
                Datum = q.AktZeiten.Datum,
                q.SMFakArtID
            })
            .FirstOrDefaultAsync(cancellationToken);
        Ardalis.GuardClauses.Guard.Against.Null(aktivitaetzeit);

        try
        {
            // Deleting is done by setting both start and end of the given period to 0 through the
            // same Settime call.
            var (dauer, _, Fehlertext) = await _PackService1
                .Settime2Async(
                    _Context,
                    aktivitaetzeit.FirmaID,
                    aktivitaetzeit.MitarbID,
                    aktivitaetzeit.AktID,
                    aktivitaetzeit.SMFakArtID,
                    aktivitaetzeit.Datum.Value,
                    0,
                    0,
                    1,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    request.Period,
                    aktivitaetzeit.ID,
                    string.Empty,
                    1);
            // Settime gives the duration, or null with the reason in Fehlertext.
            if (dauer == null) throw new InvalidOperationException($"PackService.Settime: {Fehlertext}");

            // A protocol entry is written only when Settime returns a non-blank message.
            if (!string.IsNullOrWhiteSpace(Fehlertext))
            {
                await ProtocollHelper.CreateProtocoll(
                    _ProtokollContext,
                    aktivitaetzeit.FirmaID,
                    _CurrentUserResolverService.GetUserID(),
                    $"WS_{nameof(ActivityTimeDeleteCommand)}",
                    "INFO",
                    $"Info on call PackService.Settime: {Fehlertext} (ZeitId:{aktivitaetzeit.ID})",
                    cancellationToken);
            }

            // Saves whatever Settime tracked in the servicemanagement context.
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }
}
