/*
 * Records and deletes employee time entries for the caller's company through MediatR. Posting
 * fills in the start, end and duration values, checks that the employee belongs to the company,
 * and may send a stop command. It then creates the entry through the package service, using the
 * writable context, and edits the stored row before saving. Deleting removes the rows that match
 * the given id within the company. The employee lookup uses the read-only context, while every
 * write and the follow-up load share the writable context.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.Employee.BL.Features.V0.Employee.Time;

public class EmployeeTimeCommandHandler : IRequestHandler<EmployeeTimePostCommand, string>,
                                          IRequestHandler<EmployeeTimeDeleteCommand, bool>

{
    private readonly IMediator _Mediator;

    /// <summary>
    /// Writable context: it is passed to the package service and is also used to load, edit, save
    /// and delete time rows.
    /// </summary>
    private readonly EmployeeContext _Context;

    /// <summary>
    /// Used only for the employee lookup, which does not need change tracking.
    /// </summary>
    private readonly EmployeeContextReadOnly _ContextReadOnly;

    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    private readonly IPackMitarbeiter _PackMitarbeiter;

    #region Constructors

    public EmployeeTimeCommandHandler(IMediator mediator,
                                      EmployeeContext context,
                                      EmployeeContextReadOnly contextReadOnly,
                                      IPackMitarbeiter packMitarbeiter,
                                      ICurrentUserResolverService currentUserResolverService)
    {
        this._Mediator = mediator;
        this._Context = context;
        this._ContextReadOnly = contextReadOnly;
        this._CurrentUserResolverService = currentUserResolverService;
        this._PackMitarbeiter = packMitarbeiter;
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Returns the id of the created time entry. Missing From, Until and Duration become 0. If an
    /// end is given, Duration is set to Until minus From. If a positive start and a positive
    /// duration are given without an end, Until is derived instead. Example: From 8 and Until 17
    /// give Duration 9, and after scaling From is 480 and Until is 1020. From 8 with Duration 2
    /// gives Until 10, which scales to 600.
    /// </summary>
    public async Task<string> Handle(EmployeeTimePostCommand request, CancellationToken cancellationToken)
    {
        string                                         id       = this._CurrentUserResolverService.GetCompanyID(null);
        Ardalis.GuardClauses.GuardClauseExtensions.Null<EmployeeTimePostCommand>(Ardalis.GuardClauses.Guard.Against, request, "request", null, null);
        Ardalis.GuardClauses.GuardClauseExtensions.NullOrWhiteSpace(Ardalis.GuardClauses.Guard.Against, id, "companyId", null, null);
        if (request.Date == default)
        {
            throw new InvalidOperationException("Date must be set");
        }
        request.From ??= 0;
        request.Until ??= 0;
        request.Duration ??= 0;
        if (request.From >= 0 && request.Until > 0)
        {
            request.Duration = request.Until.GetValueOrDefault() - request.From.GetValueOrDefault();
        }
        if (request.From > 0 && request.Until == 0 && request.Duration > 0)
        {
            request.Until = request.From + request.Duration;
        }
        // Only From and Until are scaled by 60. Duration keeps its unscaled value, and that value
        // is what the duration-only path below receives.
        request.From  *= 60;
        request.Until *= 60;
        Ardalis.GuardClauses.GuardClauseExtensions.NullOrWhiteSpace(Ardalis.GuardClauses.Guard.Against, request.EmployeeId, Localize.ID_MITARBEITER_NICHT_VORHANDEN, null, null);
        // The filter checks both the id and the company, so an employee of another company looks
        // absent and fails the guard that follows.
        var user = await _ContextReadOnly.Mitarbeiter.Where(q => q.ID == request.EmployeeId && q.FirmaID == id)
                                        .Select(q => new EmployeeDto
                                                     {
                                                         Company = q.FirmaID,
                                                         Id      = q.ID
                                                     })
                                        .FirstOrDefaultAsync(cancellationToken);
        var employee = user;
        Ardalis.GuardClauses.GuardClauseExtensions.Null<EmployeeDto>(Ardalis.GuardClauses.Guard.Against, employee, "Employee", Localize.ID_MITARBEITER_NICHT_VORHANDEN, null);
        try
        {
            int abrechnung = 0;
            if (request.Invoicing.GetValueOrDefault())
            {
                abrechnung = 1;
            }
            // This is reached only when no end and no positive duration were given. Example: From
            // 8 alone becomes 480 with Until 0. The stop command then gets 480, and the timed
            // start path below still runs afterwards.
            if (request.From > 0 && request.Until == 0)
            {
                await _Mediator.Send(new EmployeeTimeStopCommand
                                     {
                                         EmployeeId = employee.Id,
                                         Date       = request.Date,
                                         StopTime   = request.From
                                     }, cancellationToken);
            }
            string timesId;
            // A positive start, or a zero start with an end, takes the timed path. Otherwise, when
            // all values are zero or negative, an entry is created from start 0 using Duration.
            if (request.From > 0 || (request.From == 0 && request.Until > 0))
            {
                timesId = await _PackMitarbeiter.StartmitarbeiterzeitenAsync(_Context, employee.Company, employee.Id, request.Date, request.From.GetValueOrDefault(),
                                                                            request.Until.GetValueOrDefault(), request.EmployeeTimeTypeId, request.ProjectId,
                                                                            request.OrderId, request.Note, request.WbsId, "", abrechnung);
            }
            else
            {
                timesId = await _PackMitarbeiter.Createmitarbzeiten2Async(_Context, employee.Company, employee.Id, request.Date, 0,
                                                                         request.Duration.GetValueOrDefault(), request.EmployeeTimeTypeId, request.ProjectId,
                                                                         request.WbsId, request.Note, abrechnung);
            }
            if (string.IsNullOrWhiteSpace(timesId))
            {
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GESPEICHERT);
            }
            // The row is loaded on the writable context so that the edits below are tracked and
            // persisted by the following SaveChangesAsync.
            var times = await _Context.MitarbeiterZeiten.Where(q => q.ID == timesId).FirstOrDefaultAsync(cancellationToken);
            if (times != null)
            {
                // A Menge of zero is raised to 1, and any other value is kept. ProdID is
                // overwritten only when a non-blank ProductionId is supplied.
                if (times.Menge == 0)
                {
                    times.Menge = 1;
                }
                if (!string.IsNullOrWhiteSpace(request.ProductionId))
                {
                    times.ProdID = request.ProductionId;
                }
            }
            await _Context.SaveChangesAsync(cancellationToken);
            return timesId;
        }
        catch (Exception ex)
        {
            // Any failure inside the try, including the not-saved check above, is rethrown as an
            // InvalidOperationException. Only the message and the inner exception's text are
            // carried over, and the original exception is not attached as the inner exception.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Returns true once the matching rows are removed. If no row matches the id within the
    /// caller's company, the method throws, and the catch below rewraps that exception as well.
    /// </summary>
    public async Task<bool> Handle(EmployeeTimeDeleteCommand request, CancellationToken cancellationToken)
    {
        string companyId = this._CurrentUserResolverService.GetCompanyID(null);
        _CurrentUserResolverService.GetUserLanguage();
        Ardalis.GuardClauses.GuardClauseExtensions.Null<EmployeeTimeDeleteCommand>(Ardalis.GuardClauses.Guard.Against, request, "request", null, null);
        Ardalis.GuardClauses.GuardClauseExtensions.NullOrWhiteSpace(Ardalis.GuardClauses.Guard.Against, companyId, "companyId", null, null);
        try
        {
            // The company filter stops an id from another company from being matched or deleted.
            var times = await _Context.MitarbeiterZeiten.Where(q => q.ID == request.Id && q.FirmaID == companyId).ToListAsync(cancellationToken);
            if (times?.Count == 0)
            {
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GEFUNDEN);
            }
            if (times?.Count > 0)
            {
                _Context.MitarbeiterZeiten.RemoveRange(times);
                await _Context.SaveChangesAsync(cancellationToken);
            }
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    #endregion Methods
}
