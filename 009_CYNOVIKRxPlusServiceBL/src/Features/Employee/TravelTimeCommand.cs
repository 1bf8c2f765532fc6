/*
 * Creates, edits and deletes employee time entries used for travel time, all handled by one
 * MediatR handler class. Post validates the employee, then sends a generic employee time post
 * command with the configured travel-time type, dividing From and Until by 60 before forwarding.
 * Patch changes a stored MitarbeiterZeiten row in place. It recomputes its duration, and it can
 * delete the row when the duration becomes zero or add one entry per later day when the end date
 * passes the entry's date. Delete removes the row. Post reads through the read-only context, while
 * Patch and Delete use the writable context.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Employee.Time;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.System.BL;

namespace CYNOVIK.RxPlusService.BL.Features.Employee
{
    public class TravelTimePostCommand : IRequest<string>
    {
        /// <summary>
        /// Employee id.
        /// </summary>
        public string EmployeeId { get; set; }

        /// <summary>
        /// Date from.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Time segment from value (minutes).
        /// </summary>
        public decimal? From { get; set; }

        /// <summary>
        /// Time segment until value (minutes).
        /// </summary>
        public decimal? Until { get; set; }
    }

    public class TravelTimePatchCommand : IRequest<string>
    {
        /// <summary>
        /// Time entry id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Date from.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Time segment from value (sec).
        /// </summary>
        public int? From { get; set; }

        /// <summary>
        /// Date until.
        /// </summary>
        public DateTime? DateUntil { get; set; }

        /// <summary>
        /// Time segment until value (sec).
        /// </summary>
        public int? Until { get; set; }
    }

    public class TravelTimeDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }

    public class TravelTimeCommandHandler :
        IRequestHandler<TravelTimePostCommand, string>,
        IRequestHandler<TravelTimePatchCommand, string>,
        IRequestHandler<TravelTimeDeleteCommand, bool>
    {
        private IMediator _Mediator;
        private EmployeeContext _Context;
        private EmployeeContextReadOnly _ContextReadOnly;
        private readonly RxPlusServiceConfig _Config;

        public TravelTimeCommandHandler(
            IMediator mediator,
            EmployeeContext context,
            EmployeeContextReadOnly contextReadOnly,
            IOptionsSnapshot<RxPlusServiceConfig> config,
            ICurrentUserResolverService currentUserResolverService)
        {
            this._Mediator = mediator;
            this._Context = context;
            this._ContextReadOnly = contextReadOnly;
            this._Config = config.Value;
        }

        public async Task<string> Handle(TravelTimePostCommand request, CancellationToken cancellationToken)
        {
            // Example: From 90 and Until 150 are forwarded as 1.5 and 2.5.
            const decimal divider = 60;

            Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
            // A missing travel-time type in the config fails here, before any database access.
            Guard.Against.NullOrWhiteSpace(_Config.EmployeeTimeTypeIdTravelTime, nameof(_Config.EmployeeTimeTypeIdTravelTime));

            // An unset DateTime keeps its default MinValue, which is treated as missing.
            if (request.Date == DateTime.MinValue)
            {
                throw new InvalidOperationException("Date must be set");
            }

            // The lookup only confirms the employee exists; the guard below throws when no row
            // matches.
            var employee = await _ContextReadOnly.Mitarbeiter
                .Where(q => q.ID == request.EmployeeId)
                .Select(q => new { Id = q.ID, Company = q.FirmaID })
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(employee, nameof(employee));

            return await this._Mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Employee.Time.EmployeeTimePostCommand
            {
                EmployeeId = request.EmployeeId,
                Date = request.Date,
                From = request.From / divider,
                Until = request.Until / divider,
                EmployeeTimeTypeId = _Config.EmployeeTimeTypeIdTravelTime
            }, cancellationToken);
        }

        public async Task<string> Handle(TravelTimePatchCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var employeeTimeDb = await this._Context.MitarbeiterZeiten
                                    .Where(q => q.ID == request.Id)
                                    .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(employeeTimeDb, nameof(employeeTimeDb));

            try
            {
                // A quantity of 0 is raised to 1 on every patch, even when no other field changes.
                if (employeeTimeDb.Menge == 0)
                {
                    employeeTimeDb.Menge = 1;
                }

                if (request.Date.HasValue)
                {
                    // Only the date part is stored; any time of day is dropped.
                    employeeTimeDb.Datum = request.Date.Value.Date;
                }

                if (request.From.HasValue)
                {
                    employeeTimeDb.StartZeit = request.From.Value;
                }
                DateTime? dateUntil = null;

                if (request.Until.HasValue)
                {
                    // Computed from the raw Until, before it is rounded, and against the current
                    // StartZeit, which may already hold the new From.
                    var hours = Math.Floor((request.Until.Value - employeeTimeDb.StartZeit) / 60d);
                    var ts = new TimeSpan(0, 0, request.Until.Value);
                    // Drops leftover seconds so Until falls on a whole minute. Example: 3725
                    // becomes 3600 + 120 = 3720.
                    request.Until = ((int)ts.TotalHours * 60 * 60) + (ts.Minutes * 60);

                    // Example: StartZeit 3600 and Until 3725 give 2, Until 3720, and StartZeit
                    // 3720 - 120 = 3600.
                    employeeTimeDb.StartZeit = (int)(request.Until.Value - (hours * 60d));

                    if (request.DateUntil.HasValue)
                    {
                        // An end date on a later day caps this entry at the end of its own day.
                        // The remaining days are added after saving.
                        if (employeeTimeDb.Datum.HasValue && request.DateUntil.Value.Date > employeeTimeDb.Datum.Value.Date)
                        {
                            employeeTimeDb.EndeZeit = 86400; //24 hours
                            dateUntil = request.DateUntil.Value;
                        }
                        else
                        {
                            employeeTimeDb.EndeZeit = request.Until.Value;
                        }
                    }
                    else
                    {
                        employeeTimeDb.EndeZeit = request.Until.Value;
                    }
                }

                // A zero or negative EndeZeit gives a duration of 0. Example: StartZeit 3600 and
                // EndeZeit 5400 give 30.
                employeeTimeDb.Dauer = employeeTimeDb.EndeZeit > 0 ? Math.Floor((employeeTimeDb.EndeZeit - employeeTimeDb.StartZeit) / 60d) : 0;

                // An entry that has both times set but no whole duration is deleted, and the empty
                // string tells the caller it no longer exists.
                if (employeeTimeDb.Dauer == 0 && employeeTimeDb.StartZeit > 0 && employeeTimeDb.EndeZeit > 0)
                {
                    this._Context.MitarbeiterZeiten.Remove(employeeTimeDb);
                    await this._Context.SaveChangesAsync(cancellationToken);
                    return "";
                }
                else
                {
                    // The edited row is saved before the extra days are posted, so a failure in
                    // that loop leaves this change stored.
                    await this._Context.SaveChangesAsync(cancellationToken);
                    if (dateUntil.HasValue)
                    {
                        // Each day after the entry's date gets a new entry starting at 0. The last
                        // day ends at Until / 60, and every other day ends at 1440. All use the
                        // same employee and time type.
                        var dateToInsert = employeeTimeDb.Datum.Value.Date.AddDays(1);
                        while (dateToInsert <= dateUntil.Value)
                        {
                            var hoursToInsert = dateToInsert == dateUntil.Value.Date
                                ? (request.Until.Value / 60) //restzeit
                                : 1440; // ganzer Tag

                            await _Mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Employee.Time.EmployeeTimePostCommand
                            {
                                EmployeeId = employeeTimeDb.MitArbID,
                                Date = dateToInsert,
                                From = 0,
                                Until = hoursToInsert,
                                EmployeeTimeTypeId = employeeTimeDb.MitArbZeitVgID
                            }, cancellationToken);

                            dateToInsert = dateToInsert.AddDays(1);
                        }
                    }
                }

                return employeeTimeDb.ID;
            }
            catch (Exception ex)
            {
                // Any failure, including the guards' inner work and the mediator calls, is
                // rethrown as InvalidOperationException with the message and inner exception
                // joined.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<bool> Handle(TravelTimeDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var employeeTimeDb = await this._Context.MitarbeiterZeiten
                                    .Where(q => q.ID == request.Id)
                                    .FirstOrDefaultAsync(cancellationToken);

            // A missing row throws here, outside the try, so it is not rewrapped.
            Guard.Against.Null(employeeTimeDb, nameof(employeeTimeDb));

            try
            {
                this._Context.MitarbeiterZeiten.Remove(employeeTimeDb);

                await this._Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // Save errors are rewrapped with the inner exception's message when one is
                // present.
                throw new InvalidOperationException("Error: " + ex.Message + " - Detail:" + ex.InnerException?.Message);
            }
        }
    }
}
