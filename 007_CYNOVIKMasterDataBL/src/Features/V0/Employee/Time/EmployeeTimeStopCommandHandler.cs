/*
 * Handles two employee time commands for the current user's company: stopping the latest open time
 * entry, and deleting time entries by ID. The stop path checks the employee against the read-only
 * context and works out a stop date and a stop time in seconds since midnight. It then finds the
 * newest open entry in a short lookback window and passes that entry's fields, with the writable
 * context, to _PackMitarbeiter.StopmitarbzeitAsync. The delete path loads matching rows from the
 * writable context and removes them in one save. Both paths rethrow any failure as an
 * InvalidOperationException that carries only the original message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

using MediatR;
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;


using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Resources;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time
{
    public class EmployeeTimeStopCommandHandler : IRequestHandler<EmployeeTimeStopCommand, string>
    {
        /// <summary>
        /// Lookups use _ContextReadOnly, while changes go through _Context.
        /// </summary>
        private readonly MasterDataContext _Context;
        private readonly MasterDataContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        private readonly IPackMitarbeiter _PackMitarbeiter;

        public EmployeeTimeStopCommandHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, IPackMitarbeiter packMitarbeiter, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
            _PackMitarbeiter = packMitarbeiter;
        }

        public async Task<string> Handle(EmployeeTimeStopCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.EmployeeId, $"{Localize.ID_MITARBEITER_NICHT_VORHANDEN}");

            // The match needs both the ID and the current company, so an employee from another
            // company gives null and is rejected by the guard below.
            var employee = await _ContextReadOnly.Mitarbeiter
                .Where(q => q.ID == request.EmployeeId && q.FirmaID == companyId)
                .Select(q => new EmployeeDto { Id = q.ID, Company = q.FirmaID })
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(employee, "Employee", $"{Localize.ID_MITARBEITER_NICHT_VORHANDEN}");

            string r = "";
            try
            {
                DateTime datum = DateTime.Today;
                // The default stop time is counted to the minute and drops seconds, so 14:30:45
                // gives 52200.
                decimal zeit = DateTime.Now.Hour * 3600 + DateTime.Now.Minute * 60;

                if (request.Date != null)
                {
                    datum = ((DateTime)request.Date).Date;
                    // Only a Date with a nonzero hour overrides the time, and then seconds are
                    // counted; a Date at 00:45 keeps the current clock time.
                    if (((DateTime)request.Date).Hour > 0)
                        zeit = ((DateTime)request.Date).Hour * 3600 + ((DateTime)request.Date).Minute * 60 + ((DateTime)request.Date).Second;
                }

                // An explicit StopTime wins over both values above and is used without a range
                // check.
                if (request.StopTime != null)
                    zeit = (decimal)request.StopTime;

                // On a Monday the window reaches back three days, to Friday; on other days it
                // reaches back one day.
                var datumVon = datum.AddDays(-1);
                if (datum.DayOfWeek == DayOfWeek.Monday)
                    datumVon = datum.AddDays(-3);

                // An open entry has started (StartZeit > 0) but not ended (EndeZeit == 0); only
                // the newest by date, then by start time, is stopped.
                var een = await _ContextReadOnly.MitarbeiterZeiten
                    .Where(q => q.MitArbID == employee.Id && q.Datum >= datumVon && q.StartZeit > 0 && q.EndeZeit == 0)
                    .OrderByDescending(q => q.Datum)
                    .ThenByDescending(q => q.StartZeit)
                    .Select(q => new
                    {
                        ID = q.ID,
                        Datum = q.Datum,
                        StartZeit = q.StartZeit,
                        Bemerkung = q.Bemerkung,
                        Fakturieren = q.Fakturieren,
                        MitArbZeitVgID = q.MitArbZeitVgID,
                        PrjID = q.PrjID,
                        AufID = q.AufID,
                        PSPDetID = q.PSPDetID,
                        ArbSchID = q.ArbSchID,
                        AufBewID = q.AufBewID,
                        ProdID = q.ProdID,
                        Menge = q.Menge,
                    })
                    .FirstOrDefaultAsync(cancellationToken);
                if (een != null)
                {
                    // An entry from an earlier day is closed at 86399 seconds, which is 23:59:59
                    // of its own day, instead of at the computed time.
                    if (een.Datum is not null && een.Datum < datum)
                        zeit = 24 * 3600 - 1;

                    // Fakturieren is mapped to 1 or 0, and Menge is cast to decimal. If no open
                    // entry is found, r stays empty and that empty string is returned.
                    r = await _PackMitarbeiter.StopmitarbzeitAsync(_Context, employee.Company, een.ID, zeit, "", 1M, een.StartZeit, een.Fakturieren ? 1 : 0, een.MitArbZeitVgID, een.PrjID, een.AufID,
                        een.PSPDetID, een.ArbSchID, een.AufBewID, een.ProdID, (decimal)een.Menge);
                }
            }
            catch (Exception ex)
            {
                // The guards run before the try block, so their exceptions pass through unwrapped;
                // anything thrown in here loses its type and stack trace.
                throw new InvalidOperationException(ex.Message);
            }

            return r;
        }

        /// <summary>
        /// Success returns true; any failure surfaces only as an exception.
        /// </summary>
        public async Task<bool> Handle(EmployeeTimeDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            try
            {
                // Rows are loaded tracked from the writable context so that RemoveRange can delete
                // them.
                var z = await _Context.MitarbeiterZeiten.Where(q => q.ID == request.Id).ToListAsync();
                // When nothing matches, the not-found exception is rewrapped by the catch block
                // with the same message.
                if (z?.Count == 0)
                    throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GEFUNDEN);

                if (z?.Count > 0)
                {
                    _Context.MitarbeiterZeiten.RemoveRange(z);
                    await _Context.SaveChangesAsync(cancellationToken);
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }

            return true;
        }
    }
}
