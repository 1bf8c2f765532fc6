/*
 * Handles two MediatR requests on employee time records, both scoped to the company returned by
 * the current-user service. Posting first normalizes the From, Until and Duration numbers and
 * confirms the employee exists through the read-only context. It then either runs the stop-time
 * handler and calls StartmitarbeiterzeitenAsync, or calls Createmitarbzeiten2Async. Finally it
 * adjusts the stored row through the writable context and saves. Deleting removes every
 * MitarbeiterZeiten row that matches the id and company. In both handlers any exception is
 * rethrown as InvalidOperationException carrying only the original message.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time;

public class EmployeeTimeCommandHandler : IRequestHandler<EmployeeTimePostCommand, string>, IRequestHandler<EmployeeTimeDeleteCommand, bool>
{
    private readonly MasterDataContext _Context;
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IPackMitarbeiter _PackMitarbeiter;

    #region constructors and destructors

    public EmployeeTimeCommandHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, IPackMitarbeiter packMitarbeiter, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _CurrentUserResolverService = currentUserResolverService;
        _PackMitarbeiter = packMitarbeiter;
    }

    #endregion

    #region methods

    public async Task<string> Handle(EmployeeTimePostCommand request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();
        _CurrentUserResolverService.GetUserLanguage();
        const int minutes = 60;
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        // An unassigned DateTime defaults to MinValue, so that value is rejected as a missing
        // date.
        if (request.Date == DateTime.MinValue)
            throw new InvalidOperationException("Date must be set");
        // Nulls become 0, so the comparisons and GetValueOrDefault calls below treat absent values
        // as zero.
        if (request.From == null) request.From = 0;
        if (request.Until == null) request.Until = 0;
        if (request.Duration == null) request.Duration = 0;

        // With both ends given, Duration is recomputed and any supplied Duration is ignored: From
        // 8 and Until 10 give Duration 2.
        if (request.From > 0 && request.Until > 0)
            request.Duration = request.Until.GetValueOrDefault() - request.From.GetValueOrDefault();
        // With only a start and a positive Duration, Until is derived: From 8 and Duration 2 give
        // Until 10. That nonzero Until also keeps the request out of the start branch below.
        if (request.From > 0 && request.Until == 0 && request.Duration > 0)
            request.Until = request.From + request.Duration;
            
        // Only From and Until are scaled by 60, so 8 and 10 become 480 and 600 while Duration
        // stays 2 in the caller's unit.
        request.From *= minutes;
        request.Until *= minutes;

        Guard.Against.NullOrWhiteSpace(request.EmployeeId, Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        // The lookup is restricted to the current company, so an id belonging to another company
        // fails the guard just like a missing one.
        var emp = await _ContextReadOnly.Mitarbeiter
            .Where(q => q.ID == request.EmployeeId && q.FirmaID == companyId)
            .Select(q => new EmployeeDto() 
            {
                Company = q.FirmaID,
                Id = q.ID,
            })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(emp, "Employee", Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        // The invoicing flag is passed on as 1 or 0, and both null and false give 0.
        int invoicing = 0;
        if (request.Invoicing == true) invoicing = 1;

        string id = "";
        try
        {
            // This branch is reached only when a start was given and Until is still zero after
            // derivation, meaning no end and no positive Duration. The stop handler runs first
            // with the scaled From as StopTime, and then a new entry is started.
            if (request.From > 0 && request.Until == 0)
            {
                EmployeeTimeStopCommandHandler commandHandler = new(_Context, _ContextReadOnly, _PackMitarbeiter, _CurrentUserResolverService);
                await commandHandler.Handle(new EmployeeTimeStopCommand()
                {
                    EmployeeId = emp.Id,
                    Date = request.Date,
                    StopTime = request.From,
                }, cancellationToken);
                id = await _PackMitarbeiter.StartmitarbeiterzeitenAsync(_Context, emp.Company, emp.Id, request.Date, request.From.GetValueOrDefault(), request.Until.GetValueOrDefault(), request.EmployeeTimeTypeId, request.ProjectId, request.OrderId, request.Note, request.WbsId, "", invoicing);
            }
            else
            {
                // Every other case, including From 0, passes a start of 0 and the unscaled
                // Duration, and the scaled From and Until are not forwarded.
                id = await _PackMitarbeiter.Createmitarbzeiten2Async(_Context, emp.Company, emp.Id, request.Date, 0, request.Duration.GetValueOrDefault(), request.EmployeeTimeTypeId, request.ProjectId, request.WbsId, request.Note, invoicing);
            }
            // An empty id from either pack call is treated as a failed save.
            if (string.IsNullOrWhiteSpace(id))
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GESPEICHERT);

            // The row is loaded from the writable context so that the edits below are tracked and
            // written by SaveChangesAsync.
            var result = await _Context.MitarbeiterZeiten
                .Where(q => q.ID == id)
                .FirstOrDefaultAsync(cancellationToken);
            if (result != null)
            {
                // A zero quantity is raised to 1.
                if (result.Menge == 0)
                {
                    result.Menge = 1;
                }
                if (!string.IsNullOrWhiteSpace(request.ProductionId))
                    result.ProdID = request.ProductionId;
            }

            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message);
        }
        return id;
    }
    public async Task<bool> Handle(EmployeeTimeDeleteCommand request, CancellationToken cancellationToken)
    {
        string? companyId = _CurrentUserResolverService.GetCompanyID();
        _CurrentUserResolverService.GetUserLanguage();
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        try
        {
            // Every row matching the id within the current company is loaded, so a record of
            // another company counts as not found.
            var list = await _Context.MitarbeiterZeiten
               .Where(q => q.ID == request.Id && q.FirmaID == companyId)
               .ToListAsync();
            // This not-found exception is caught below and rethrown with the same message.
            if (list?.Count == 0)
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GEFUNDEN);
            if (list?.Count > 0)
            {
                _Context.MitarbeiterZeiten.RemoveRange(list);
                await _Context.SaveChangesAsync(cancellationToken);
            }
        }
        catch(Exception ex)
        {
            throw new InvalidOperationException(ex.Message);
        }
        // This line is reached only after rows were removed, because every failure surfaces as an
        // exception rather than as false.
        return true;
    }

    #endregion
}
