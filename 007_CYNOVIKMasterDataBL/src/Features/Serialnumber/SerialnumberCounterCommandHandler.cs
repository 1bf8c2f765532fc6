/*
 * Handles a patch of a serial number counter. It confirms the counter exists by Id and, when the
 * request has a movement value, adds a movement row linked to it. A given activity Id is looked up
 * only to copy its ticket Id onto the movement. Everything is saved in one SaveChangesAsync call,
 * and any failure is rethrown as an InvalidOperationException.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
    public class SerialnumberCounterCommandHandler : IRequestHandler<SerialnumberCounterPatchCommand, bool>
    {
        private readonly ServicemanagementContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberCounterCommandHandler(ServicemanagementContext context, ICurrentUserResolverService currentUserResolverService)
        {
            this._Context = context;
            this._CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<bool> Handle(SerialnumberCounterPatchCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // Rejects a null, empty or whitespace Id before any database query runs.
                Guard.Against.NullOrWhiteSpace(request.Id, "request.Id");

                // Projects only ID and Snid, so the counter row is not loaded or tracked. The
                // result only proves the counter exists and supplies the foreign key.
                var seriennummernZaehler = await this._Context.SeriennummernZaehler
                    .Select(q => new
                    {
                        q.ID,
                        q.Snid
                    })
                    .FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);

                Guard.Against.Null(seriennummernZaehler, nameof(seriennummernZaehler));

                // Bewegung
                if (request.MovementValue != null)
                {
                    // Stays empty when no activity Id is given or the activity is not found, so
                    // the movement is still written, just without a ticket.
                    var tckId = "";

                    if (!string.IsNullOrWhiteSpace(request.MovementActivityId))
                    {
                        var aktivitaet = await this._Context.Aktivitaeten
                            .Select(q => new
                            {
                                q.ID,
                                q.TckID
                            })
                            .FirstOrDefaultAsync(q => q.ID == request.MovementActivityId, cancellationToken);

                        // kein Fehlerhandling, weil AktID kann ja mitgegeben werden, dann ist AktId aber nicht in der Liste der Aktivitäten

                        if (aktivitaet != null)
                        {
                            tckId = aktivitaet.TckID;
                        }
                    }

                    // Example: MovementValue 120 with no date or type gives ZaehlerStand 120,
                    // today's date, and CounterRateType.Rate stored as its int value.
                    var zaehlerBewegung = new SeriennummernZaehlerBewDb()
                    {
                        SNZaehlID = seriennummernZaehler.ID,
                        AktID = request.MovementActivityId,
                        TckID = tckId,
                        Datum = request.MovementDate ?? DateTime.Today,
                        ZaehlerStand = request.MovementValue.Value,
                        Typ = (int)(request.MovementRadingType ?? CounterRateType.Rate),
                        Bemerkung = request.MovementNote
                    };

                    this._Context.SeriennummernZaehlerBew.Add(zaehlerBewegung);
                }

                // Runs even when no movement was added; nothing is then tracked, so the call
                // writes nothing.
                await this._Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // The new message joins the caught message with its inner exception's message, and
                // that second part is empty when there is no inner exception.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }
    }
}
