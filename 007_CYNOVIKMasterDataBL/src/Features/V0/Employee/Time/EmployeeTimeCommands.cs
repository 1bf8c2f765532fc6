/*
 * Records and deletes employee time entries for the current user's company through two MediatR
 * commands served by one handler. Posting checks the input, fills in the missing parts of the
 * start, end and duration, multiplies start and end by 60, and loads the employee only if it
 * belongs to the company. It then either stops running time and starts an open entry, or creates a
 * duration entry through the employee package, and afterwards patches the stored row before
 * saving. Deleting removes the rows that match the id and the company. Both handlers rethrow any
 * failure as an InvalidOperationException that carries only the original message.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

using MediatR;

using Microsoft.EntityFrameworkCore;


using Ardalis.GuardClauses;

using CYNOVIK.MasterData.BL.Resources;

using System.Threading;
using JalraRo.Exchange;
using System.Linq.Expressions;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

/// <summary>
/// Input for creating a time entry; From and Until are multiplied by 60 before they reach storage,
/// while Duration is passed on unscaled.
/// </summary>
public class EmployeeTimePostCommand: IRequest<string>
{
    public string EmployeeId { get; set; }
    public DateTime Date { get; set; }
    public decimal? From { get; set; }
    public decimal? Until { get; set; }
    public decimal? Duration { get; set; }
    public string? ProjectId { get; set; }
    public string? WbsId { get; set; }
    public string? ProductionId { get; set; }
    public string? OrderId { get; set; }
    public string? EmployeeTimeTypeId { get; set; }
    public string? Note { get; set; }
    public bool? Invoicing { get; set; }
}

public class EmployeeTimeDeleteCommand: IRequest<bool>
{
    public string Id { get; set; }
}

public class EmployeeTimeCommandHandler: IRequestHandler<EmployeeTimePostCommand, string>, IRequestHandler<EmployeeTimeDeleteCommand, bool>
{
    private readonly MasterDataContext _Context;
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IPackMitarbeiter _PackMitarbeiter;

    public EmployeeTimeCommandHandler(MasterDataContext context,
                                      MasterDataContextReadOnly contextReadOnly,
                                      IPackMitarbeiter packMitarbeiter,
                                      ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _CurrentUserResolverService = currentUserResolverService;
        _PackMitarbeiter = packMitarbeiter;
    }

    /// <summary>
    /// Returns the id of the created time entry; an empty id from the package is turned into an
    /// exception.
    /// </summary>
    public async Task<string> Handle(EmployeeTimePostCommand request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();

        _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // An unset DateTime is DateTime.MinValue, so a missing date is rejected here.
        if (request.Date == DateTime.MinValue)
        {
            throw new InvalidOperationException("Date must be set");
        }

        // Nulls become 0 so that the comparisons below read "not given" as zero; a lifted
        // comparison against null would always be false.
        if (request.From == null)
        {
            request.From = 0;
        }
        if (request.Until == null)
        {
            request.Until = 0;
        }
        if (request.Duration == null)
        {
            request.Duration = 0;
        }

        // With both ends given, duration is derived: From 8, Until 12.5 gives Duration 4.5. With
        // only a start and a positive duration, the end is derived: From 8, Duration 2 gives Until
        // 10.
        if (request.From > 0 && request.Until > 0)
        {
            request.Duration = request.Until - request.From;
        }
        else if (request.From > 0
                 && request.Until == 0
                 && request.Duration > 0)
        {
            request.Until = request.From + request.Duration;
        }

        // The scaling covers start and end only, so From 8 becomes 480 while Duration stays 4.5.
        decimal timeFactor = 60;
        request.From = request.From * timeFactor;
        request.Until = request.Until * timeFactor;

        Guard.Against.NullOrWhiteSpace(request.EmployeeId, CYNOVIK.MasterData.BL.Resources.Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        //Mitarbeiter holen:

        EmployeeDto? _Employee = await
            _ContextReadOnly.Mitarbeiter.Where(q => q.ID == request.EmployeeId && q.FirmaID == companyId)
                                        .Select(q => new EmployeeDto()
                                                     {
                                                         Company = q.FirmaID, Id = q.ID
                                                     })
                                        .FirstOrDefaultAsync(cancellationToken);

        // The query filters by company as well, so an employee of another company counts as
        // missing.
        Guard.Against.Null(_Employee, "Employee", Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        // A null Invoicing counts as false; the package receives 0 or 1.
        int isInvoice = 0;
        if (request.Invoicing ?? false)
        {
            isInvoice = 1;
        }

        string id = "";
        try
        {
            if (request.From > 0
                && request.Until == 0)
            {
                // Built directly with this handler's own dependencies, so it works on the same
                // context instance.
                EmployeeTimeStopCommandHandler stopCommandHandler
                    = new EmployeeTimeStopCommandHandler(_Context,
                                                         _ContextReadOnly,
                                                         _PackMitarbeiter,
                                                         _CurrentUserResolverService);

                // The scaled start of the new entry is passed as the StopTime.
                await stopCommandHandler.Handle(new EmployeeTimeStopCommand()
                                                {
                                                    EmployeeId = _Employee.Id,
                                                    Date = request.Date,
                                                    StopTime = request.From
                                                },
                                                cancellationToken);

                // Until is 0 here in every case, so the entry is created with a start and no end.
                id = await _PackMitarbeiter.StartmitarbeiterzeitenAsync(_Context
                                                                      , _Employee.Company
                                                                      , _Employee.Id
                                                                      , request.Date
                                                                      , request.From ?? 0
                                                                      , request.Until ?? 0
                                                                      , request.EmployeeTimeTypeId
                                                                      , request.ProjectId
                                                                      , request.OrderId
                                                                      , request.Note
                                                                      , request.WbsId,
                                                                        "",
                                                                        isInvoice);
            }
            else
            {
                // The start is passed as zero and only the unscaled duration is used; From 8 and
                // Until 12.5 arrive as start 0 and duration 4.5.
                id = await _PackMitarbeiter.Createmitarbzeiten2Async(_Context, _Employee.Company, _Employee.Id, request.Date, decimal.Zero,
                                                                     request.Duration ?? 0, request.EmployeeTimeTypeId, request.ProjectId, request.WbsId,
                                                                     request.Note, isInvoice);

            }

            // An empty or whitespace id from the package means no row was stored.
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GESPEICHERT);
            }

            //MitarbeiterZeitenDb eintrag holen:
            MitarbeiterZeitenDb? mitarbeiterZeitenDb = await _Context.MitarbeiterZeiten.Where(q => q.ID == id)
                                                                     .FirstOrDefaultAsync(cancellationToken);

            // Looked up by id alone on the tracking context, so the edits below are written by the
            // SaveChangesAsync call that follows.
            if (mitarbeiterZeitenDb != null)
            {
                // A quantity of 0 is raised to 1.
                if (mitarbeiterZeitenDb.Menge == 0)
                {
                    mitarbeiterZeitenDb.Menge = 1;
                }

                // Production and order ids overwrite the stored values only when they are
                // non-blank; the order id was already passed to the start call in the other
                // branch.
                if (!string.IsNullOrWhiteSpace(request.ProductionId))
                {
                    mitarbeiterZeitenDb.ProdID = request.ProductionId;
                }

                if (!string.IsNullOrWhiteSpace(request.OrderId))
                {
                    mitarbeiterZeitenDb.AufID = request.OrderId;
                }
            }



            // Persists the patch and anything else this context is tracking, including changes
            // made through the stop handler.
            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Callers get only an InvalidOperationException holding the original message; the
            // original exception is not attached as the inner exception.
            throw new InvalidOperationException(ex.Message);
        }

        return id;
    }

    /// <summary>
    /// Returns true on success; every failure surfaces as an exception rather than as false.
    /// </summary>
    public async Task<bool> Handle(EmployeeTimeDeleteCommand request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();

        _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        try
        {

            // Matching on both id and company makes an entry that belongs to another company look
            // the same as one that does not exist.
            List<MitarbeiterZeitenDb>? mitarbeiterZeitenDbList = await _Context.MitarbeiterZeiten.Where(q => q.ID == request.Id && q.FirmaID == companyId)
                                                                               .ToListAsync();

            // An empty list throws "not found", and the catch below wraps that error again while
            // keeping its message.
            if (mitarbeiterZeitenDbList?.Count == 0)
            {
                throw new InvalidOperationException(Localize.ID_MITARBEITERZEIT_NICHT_GEFUNDEN);
            }

            if (mitarbeiterZeitenDbList?.Count > 0)
            {
                // Removes every row that matched, then saves in one call.
                _Context.MitarbeiterZeiten.RemoveRange(mitarbeiterZeitenDbList);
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
