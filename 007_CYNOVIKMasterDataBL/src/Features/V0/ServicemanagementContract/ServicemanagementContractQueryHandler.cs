/*
 * Returns the current company's service contracts, narrowed by the optional filters of the query.
 * Handle starts from the contracts of the caller's company and adds a Where for each filter that
 * IsEmptyHelper does not report as empty. All filters must hold together. Results are sorted and
 * projected straight into DTOs by the database query.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

namespace CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;


public class ServicemanagementContractQueryHandler(
    ServicemanagementContextReadOnly contextReadOnly, 
    ICurrentUserResolverService currentUserResolverService) : IRequestHandler<ServicemanagementContractQuery, List<ServicemanagementContractDto>>
{
    ServicemanagementContextReadOnly _contextReadOnly = contextReadOnly;
    ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

    public async Task<List<ServicemanagementContractDto>> Handle(ServicemanagementContractQuery request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);

        var q = _contextReadOnly.Vertraege.Where(q => q.FimenID == companyId);

        if(!IsEmptyHelper.Empty(request.Id))
        {
            q = q.Where(q => q.ID == request.Id);
        }
        if (!IsEmptyHelper.Empty(request.SerialnumberId))
        {
            q = q.Where(q => q.SerNrID == request.SerialnumberId);
        }
        if (!IsEmptyHelper.Empty(request.CustomerId))
        {
            // A contract matches a customer when any component of its serial number has an
            // IStuecklisten whose Adressen include that ID.
            q = q.Where(q => q.SerNr.Komponenten.Any(q => q.IStuecklisten.Adressen.Any(q => q.ID == request.CustomerId)));
        }
        if (request.OnlyActive == true)
        {
            // Uses the server's local date, and the strict > means a contract ending today counts
            // as inactive.
            DateTime nowDate = DateTime.Now.Date;
            q = q.Where(q => (q.VEnde == null || q.VEnde > nowDate) &&  (q.VAbgeschlossen == null || q.VAbgeschlossen == false));
        }

        // Newest start date comes first, and the later end date breaks ties.
        var result = await q.OrderByDescending(q => q.VBegin).ThenByDescending(q => q.VEnde).Select(q => new ServicemanagementContractDto
        {
            Id = q.ID,
            Code = q.Code,
            Description = q.Bezeichnung,
            IsAutomaticRenewal = q.VAutoVerl,
            ValidFrom = q.VBegin,
            ValidUntil = q.VEnde,
            IsDone = q.VAbgeschlossen,
            TerminatedOn = q.VKuendigung,
            SerialnumberId = q.SerNrID
        }).ToListAsync();

        return result;

    }
}
