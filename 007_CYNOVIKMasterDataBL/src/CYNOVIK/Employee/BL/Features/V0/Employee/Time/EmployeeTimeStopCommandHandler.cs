/*
 * Stops or deletes an employee's recorded working times in the current user's company. To stop a
 * time, the code checks the user's company and the employee on the read-only context. It then
 * finds the newest entry that has a start but no end within a short lookback window. The entry's
 * values and the writable context go to the employee package service, which closes it. Deleting
 * works directly on the writable context: matching rows are removed and saved. Failures inside
 * either try block are rethrown as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


namespace CYNOVIK.Employee.BL.Features.V0.Employee.Time;
public class EmployeeTimeStopCommandHandler(EmployeeContext context,
                                    EmployeeContextReadOnly contextReadOnly,
                                    IPackMitarbeiter packMitarbeiter,
                                    ICurrentUserResolverService currentUserResolverService)
                                    : IRequestHandler<EmployeeTimeStopCommand, string?>
{
    private readonly EmployeeContext _Context = context;
    private readonly EmployeeContextReadOnly _ContextReadOnly = contextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;
    private readonly IPackMitarbeiter _PackMitarbeiter = packMitarbeiter;

    /// <summary>
    /// Returns the package service's result string, or an empty string when no open entry lies in
    /// the window.
    /// </summary>
    public async Task<string> Handle(EmployeeTimeStopCommand request, CancellationToken cancellationToken)
    {
        string? companyId = _CurrentUserResolverService.GetCompanyID();
        string? language = _CurrentUserResolverService.GetUserLanguage();

        // Alle eingehenden Pflichtfelder prüfen
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        Guard.Against.NullOrWhiteSpace(request.EmployeeId, Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        // Filtering on both ID and company means an employee of another company yields null and
        // fails the guard below.
        EmployeeDto employee = await _ContextReadOnly.Mitarbeiter
        .Where(q => q.ID == request.EmployeeId && q.FirmaID == companyId)
        .Select(q => new EmployeeDto
        {
            Company = q.FirmaID,
            Id = q.ID
        }).FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(employee, "Employee", Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        string result = "";
        try
        {
            DateTime datum = DateTime.Today;
            // Times are seconds since midnight, and the current clock drops seconds: 14:35 gives
            // 14*3600 + 35*60 = 52500.
            decimal stopZeit = DateTime.Now.Hour * 3600 + DateTime.Now.Minute * 60;
            if (request.Date != null)
            {
                datum = ((DateTime)request.Date).Date;
                // The request's time of day is used only when its hour is above zero, so 09:15:20
                // gives 33320. A request time such as 00:30 keeps the current clock time.
                if (((DateTime)request.Date).Hour > 0)
                    stopZeit = ((DateTime)request.Date).Hour * 3600 + ((DateTime)request.Date).Minute * 60 + ((DateTime)request.Date).Second;
            }

            // An explicit StopTime overrides both values above and uses the same seconds unit.
            if (request.StopTime != null)
                stopZeit = request.StopTime ?? 0;

            // The lookback starts the previous day, or on Friday when the date is a Monday. This
            // lets an entry left open over a weekend still be found.
            DateTime datumVon = datum.AddDays(-1);
            if (datum.DayOfWeek == DayOfWeek.Monday)
            {
                datumVon = datum.AddDays(-3);
            }


            // An entry with a start time and EndeZeit of 0 is still open. Sorting by date, then
            // start, picks only the most recent open entry.
            var mz = await _ContextReadOnly.MitarbeiterZeiten
                .Where(q => q.MitArbID == employee.Id
                    && q.Datum >= datumVon
                    && q.StartZeit > 0
                    && q.EndeZeit == 0)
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
                    Menge = q.Menge
                })
                .FirstOrDefaultAsync(cancellationToken);

            if (mz is not null)
            {
                // An entry from an earlier day is closed at 86399 seconds, 23:59:59 of its own
                // day, instead of the requested stop time.
                if (mz.Datum < datum) stopZeit = 86399;

                // The entry's own fields are passed back unchanged, with Fakturieren mapped to 1
                // or 0.
                result = await _PackMitarbeiter.StopmitarbzeitAsync(_Context, employee.Company, mz.ID, stopZeit, "", 1, mz.StartZeit, mz.Fakturieren == true ? 1 : 0, mz.MitArbZeitVgID, mz.PrjID,
                    mz.AufID, mz.PSPDetID, mz.ArbSchID, mz.AufBewID, mz.ProdID, (decimal)mz.Menge);
            }
        }
        catch (Exception ex)
        {
            // The new message joins the original message and the inner exception's text with " -
            // ".
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
        return result;
    }

    /// <summary>
    /// Returns true once every row with the given ID has been removed and saved.
    /// </summary>
    public async Task<bool> Handle(EmployeeTimeDeleteCommand request, CancellationToken cancellationToken)
    {
        string? companyId = _CurrentUserResolverService.GetCompanyID();
        string? language = _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        try
        {
            List<MitarbeiterZeitenDb>? mitarbeiterzeitenDb = await _Context.MitarbeiterZeiten.Where(q => q.ID == request.Id).ToListAsync();
            // This throw is inside the try, so the catch below wraps it again, and the localized
            // text is followed by " - ".
            if (mitarbeiterzeitenDb?.Count == 0)
            {
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GEFUNDEN);
            }

            if (mitarbeiterzeitenDb?.Count > 0)
            {
                _Context.MitarbeiterZeiten.RemoveRange(mitarbeiterzeitenDb);
                await _Context.SaveChangesAsync(cancellationToken);
            }

        }

        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");

        }

        return true;
    }
}
