/*
 * Handles creating, updating and deleting activity time entries. Each handler checks its input
 * with guard clauses, reads the needed keys from the servicemanagement context and calls
 * PackService1.Settime2Async, whose nullable result decides success and whose info text goes into
 * a protocol entry. Create first closes the oldest open time entry at the new start. It then
 * queries open entries again and, when no end time is given, restarts that entry and marks it
 * started. Every handler writes its protocol entry before SaveChangesAsync and rethrows any
 * exception as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Employees;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    public class ActivityTimeCommandHandler :
        IRequestHandler<ActivityTimePostCommand, bool>,
        IRequestHandler<ActivityTimePatchCommand, bool>,
        IRequestHandler<ActivityTimeDeleteCommand, bool>
    {
        /// <summary>
        /// Main context used for lookups, for the Settime and Updateaktzeit calls, and for tracking
        /// the Gestartet change that is saved at the end of create.
        /// </summary>
        private readonly ServicemanagementContext _Context;
        private readonly ProtokollContext _ProtokollContext;
        private readonly IPackService1 _PackService1;
        private readonly IPackService2 _PackService2;
        /// <summary>
        /// Used only to send ActivityTimeQuery for the open time entries of an activity and
        /// employee.
        /// </summary>
        private readonly IMediator _Mediator;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ActivityTimeCommandHandler(
            ServicemanagementContext context,
            ProtokollContext protokollContext,
            IMediator mediator,
            IPackService1 packService1,
            IPackService2 packService2,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ProtokollContext = protokollContext;
            _PackService1 = packService1;
            _PackService2 = packService2;
            _Mediator = mediator;
            _CurrentUserResolverService = currentUserResolverService;
        }

        // Settime returns the entry's duration, or null with the reason in p_Info.
        private static void ThrowIfError(decimal? p_Result, string p_Info)
        {
            // Only null counts as failure, so a duration of 0 passes.
            if (p_Result == null)
                throw new InvalidOperationException($"PackService.Settime: {p_Info}");
        }
        /// <summary>
        /// Create activity time
        /// CALLS Procedure PACK_SERVICE1.Settime()
        /// </summary>
        public async Task<bool> Handle(ActivityTimePostCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // VALIDATION
                Guard.Against.NullOrWhiteSpace(request.ActivityId, nameof(request.ActivityId));
                Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
                // Date must be set because it is later cast to DateTime for Settime.
                Guard.Against.Null(request.Date, nameof(request.Date));

                // Only ID and FirmaID are projected; FirmaID is the company passed to Settime and
                // to the protocol. An unknown id fails the guard below, and the catch block wraps
                // that error.
                var aktivitaet = await _Context.Aktivitaeten
                    .Select(q => new { q.ID, q.FirmaID })
                    .FirstOrDefaultAsync(q => q.ID == request.ActivityId, cancellationToken);
                Guard.Against.Null(aktivitaet, nameof(aktivitaet));

                var employee = await _Context.Mitarbeiter
                    .Select(q => new { q.ID, q.FirmaID })
                    .FirstOrDefaultAsync(q => q.ID == request.EmployeeId, cancellationToken);
                Guard.Against.Null(employee, nameof(employee));

                // BUSINESS LOGIC
                decimal von = Math.Floor(Convert.ToDecimal(request.From) / 60);
                // From is divided by 60 and floored, so 30600 gives 510. With no Until, bis stays
                // 0, and the later restart step depends on that 0.
                decimal bis = 0;
                if (request.Until != null)
                {
                    bis = Math.Floor(Convert.ToDecimal(request.Until) / 60);
                    // An end before the start is moved to the next day: from 1320 until 60 gives
                    // bis 1500. An end of exactly 0 is never shifted.
                    if (bis < von && bis > 0) bis += 1440;
                }

                // Runs before anything is written, so the result holds only entries that were open
                // before this call. The cancellation token is not passed on.
                var aktivitaetZeitListe = await _Mediator.Send(new ActivityTimeQuery()
                {
                    ActivityId = aktivitaet.ID,
                    EmployeeId = employee.ID,
                    OpenTime = true
                });

                // Picks the lowest Id, then the lowest Period, among the open entries; a null list
                // gives null.
                var aktivitaetZeit = aktivitaetZeitListe?.OrderBy(q => q.Id).ThenBy(q => q.Period).FirstOrDefault();
                if (aktivitaetZeit != null)
                {
                    // The open entry is closed from its own start (From / 60, not floored) to the
                    // new entry's start von, keeping its period and Id. The error result of this
                    // call is ignored.
                    var von2 = aktivitaetZeit.From / 60;
                    var bis2 = von;

                    var (p_Error, _, _) = await _PackService1.Settime2Async(_Context, aktivitaet.FirmaID, employee.ID, aktivitaet.ID, aktivitaetZeit.InvoicingTypeId, (DateTime)request.Date, von2, bis2, 1m, "", "", "", "", aktivitaetZeit.Period, aktivitaetZeit.Id, "", 1);
                };
                // Creates the new entry with period 0 and an empty id. It uses the request's
                // invoicing type, not the one of the entry closed above.
                var (p_Error2, p_Zeitid2, p_Buchungssatz2) = await _PackService1.Settime2Async(_Context, aktivitaet.FirmaID, employee.ID, aktivitaet.ID, request.InvoicingTypeId, (DateTime)request.Date, von, bis, 1m, "", "", "", "", 0, "", "", 1);
                ThrowIfError(p_Error2, p_Buchungssatz2);
                //// Ergebnis Zeitid ist die letzte Periode
                //// ist die Bis-Zeit nicht erfasst so wird eine neue Periode begonnen 
                var p_Zeitid = p_Zeitid2;
                var p_Buchungssatz = p_Buchungssatz2;
                // Defaults for the protocol text; they only change when an open entry is found
                // below.
                int periode = 0;
                bool startet = false;

                // START TIMER OF THE LAST TIME PERIOD
              aktivitaetZeitListe = await _Mediator.Send(new ActivityTimeQuery()
                {
                    ActivityId = aktivitaet.ID,
                    EmployeeId = employee.ID,
                    OpenTime = true
                });

                // The repeated query runs after both Settime calls, so it can find the entry just
                // created. Its Id replaces p_Zeitid for logging.
                aktivitaetZeit = aktivitaetZeitListe?.OrderBy(q => q.Id).ThenBy(q => q.Period).FirstOrDefault();
                if (aktivitaetZeit != null)
                {
                    p_Zeitid = aktivitaetZeit.Id;
                    periode = aktivitaetZeit.Period;
                    // The restart happens only for an entry with no end time and a period above 0.
                    // The result of Updateaktzeit11Async is not checked.
                    if (bis == 0 && periode > 0)
                    {
                        var (p_Error3, p_Zeit2) = await _PackService2.Updateaktzeit11Async(_Context, aktivitaet.FirmaID, p_Zeitid, von, bis, periode, "", 1);
                        // Loads the tracked AktZeiten row so that setting Gestartet is saved by
                        // SaveChangesAsync below. If no row is found, startet stays false and the
                        // INFO path is logged.
                        var dbAktZeit = await _Context.AktZeiten
                            .Where(q => q.ID == p_Zeitid).FirstOrDefaultAsync(cancellationToken);

                        if (dbAktZeit != null)
                        {
                            dbAktZeit.Gestartet = true;
                            startet = true;
                        }
                    }
                }

                // STARTED entries also record the period; otherwise an INFO entry with the Settime
                // text and the time id is written.
                if (startet)
                {
                    await ProtocollHelper.CreateProtocoll(_ProtokollContext, aktivitaet.FirmaID, _CurrentUserResolverService.GetUserID(), "WS_ActivityTimePost", "STARTED", $"Info on call PackService.Settime: {p_Buchungssatz} (ZeitId:{p_Zeitid} - Periode:{periode})", cancellationToken);
                }
                else
                {
                    await ProtocollHelper.CreateProtocoll(_ProtokollContext, aktivitaet.FirmaID, _CurrentUserResolverService.GetUserID(), "WS_ActivityTimePost", "INFO", $"Info on call PackService.Settime: {p_Buchungssatz} (ZeitId:{p_Zeitid})", cancellationToken);
                }
                // Runs after the protocol entry, so a failure here still leaves the protocol entry
                // created.
                await _Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // Guard and Settime failures reach the caller only through this message. The
                // original exception is not attached as inner exception.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        public async Task<bool> Handle(ActivityTimePatchCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // VALIDATION

                Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
                // Period must lie between 1 and 3 inclusive.
                Guard.Against.OutOfRange(request.Period, nameof(request.Period), 1, 3);

                // Looks up the billing row linked to the time entry with this Id. It supplies the
                // company, activity and invoicing type from the billing row, and the employee and
                // date from the time entry.
                var aktivitaetzeit = await _Context.AktZeitenFakturierung
                    .Where(q => q.AktZeiten.ID == request.Id)
                    .Select(q => new // AktZeitenFakturierungDb
                    {
                        ID = q.AktZeiten.ID,
                        FirmaID = q.FirmaID,
                        MitarbID = q.AktZeiten.MitarbID,
                        AktID = q.AktID,
                        Datum = q.AktZeiten.Datum,
                        SMFakArtID = q.SMFakArtID,
                    })
                    .FirstOrDefaultAsync(cancellationToken);
                    // A missing entry throws here, and the catch block below wraps it.
                    Guard.Against.Null(aktivitaetzeit, nameof(aktivitaetzeit));

                // BUSINESS LOGIC
                decimal von = Math.Floor(Convert.ToDecimal(request.From) / 60);
                // Same conversion and midnight rule as in create: From 28800 gives 480, and an
                // Until below that but above 0 gets 1440 added.
                decimal bis = 0;
                if (request.Until != null)
                {
                    bis = Math.Floor(Convert.ToDecimal(request.Until) / 60);
                    if (bis < von && bis > 0) bis += 1440;
                }

                // Passing the requested period and the existing Id makes Settime work on that
                // entry instead of creating a new one. Datum must be non-null for the cast.
                var (p_Error, p_Zeitid, p_Buchungssatz) = await _PackService1.Settime2Async(_Context, aktivitaetzeit.FirmaID, aktivitaetzeit.MitarbID, aktivitaetzeit.AktID, aktivitaetzeit.SMFakArtID, (DateTime)aktivitaetzeit.Datum, von, bis, 1m, "", "", "", "", request.Period, aktivitaetzeit.ID, "", 1);
                ThrowIfError(p_Error, p_Buchungssatz);

                // A protocol entry is written only when Settime returned info text.
                if(!string.IsNullOrWhiteSpace(p_Buchungssatz))
                {
                    await ProtocollHelper.CreateProtocoll(_ProtokollContext, aktivitaetzeit.FirmaID, _CurrentUserResolverService.GetUserID(), "WS_ActivityTimePatchCommand", "INFO", $"Info on call PackService.Settime: {p_Buchungssatz} (ZeitId:{aktivitaetzeit.ID})", cancellationToken);
                }                
                
                // The update itself goes through Settime. SaveChangesAsync persists only changes
                // tracked by the context.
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
            try
            {
                // VALIDATION

                Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
                // Same period range as patch, 1 to 3 inclusive.
                Guard.Against.OutOfRange(request.Period, nameof(request.Period), 1, 3);

                var aktivitaetzeit = await _Context.AktZeitenFakturierung
                    .Where(q => q.AktZeiten.ID == request.Id)
                    .Select(q => new // AktZeitenFakturierungDb
                    {
                        ID = q.AktZeiten.ID,
                        FirmaID = q.FirmaID,
                        MitarbID = q.AktZeiten.MitarbID,
                        AktID = q.AktID,
                        Datum = q.AktZeiten.Datum,
                        SMFakArtID = q.SMFakArtID,
                    })
                    .FirstOrDefaultAsync(cancellationToken);
                    // The lookup above is the same projection as in patch, so the same keys are
                    // passed on.
                    Guard.Against.Null(aktivitaetzeit, nameof(aktivitaetzeit));

                // BUSINESS LOGIC
                var (p_Error, p_Zeitid, p_Buchungssatz) = await _PackService1.Settime2Async(_Context, aktivitaetzeit.FirmaID, aktivitaetzeit.MitarbID, aktivitaetzeit.AktID, aktivitaetzeit.SMFakArtID, (DateTime)aktivitaetzeit.Datum, 0, 0, 1m, "", "", "", "", request.Period, aktivitaetzeit.ID, "", 1);
                // Deletion is expressed as a Settime call with start and end both 0 for the given
                // period and Id. A null result still counts as failure.
                ThrowIfError(p_Error, p_Buchungssatz);

                // As in patch, an empty or whitespace info text writes no protocol entry.
                if (!string.IsNullOrWhiteSpace(p_Buchungssatz))
                {
                    await ProtocollHelper.CreateProtocoll(_ProtokollContext, aktivitaetzeit.FirmaID, _CurrentUserResolverService.GetUserID(), "WS_ActivityTimeDeleteCommand", "INFO", $"Info on call PackService.Settime: {p_Buchungssatz} (ZeitId:{aktivitaetzeit.ID})", cancellationToken);
                }

                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception ex)
            {
                // Wraps every failure the same way as the other two handlers.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }
    }
}
