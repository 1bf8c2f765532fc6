/*
 * Returns the current company's service management contracts from a view, filtered by a language
 * id derived from the user's language and optionally by id, serial number, customer and active
 * state. The results are ordered by valid-from date and mapped to DTOs with trimmed code and
 * description. If any contracts are found, a second step loads the company's contract
 * classification definition. It then reads that definition's entries for the found contract ids
 * and writes each entry's description into the matching DTO's ContractType. Contracts without an
 * entry keep ContractType unset.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract
{
    public class ServicemanagementContractQueryHandler : IRequestHandler<ServicemanagementContractQuery, List<ServicemanagementContractDto>>
    {
        private readonly ViewContext _ViewContext;
        private readonly ServicemanagementContextReadOnly _ServicemanagementContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ServicemanagementContractQueryHandler(
            ServicemanagementContextReadOnly servicemanagementContextReadOnly,
            ViewContext viewContext,
            ICurrentUserResolverService currentUserResolverService)
        {
            _ServicemanagementContextReadOnly = servicemanagementContextReadOnly;
            _ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<ServicemanagementContractDto>> Handle(ServicemanagementContractQuery request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID(null);
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();
            // Throws before any query runs if no company id resolves.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            string sprId = CommonHelper.GetRadixSprId(userLanguage);

            // Each later filter is added to this same IQueryable, so all conditions combine with
            // AND in a single database query.
            var query = _ViewContext.ViewSmvertraege.Where(q => q.Firmaid == companyId && q.Sprid == sprId);

            // Null, empty or whitespace filter values are treated as absent and do not match empty
            // columns.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.Smvertrid == request.Id);
            }

            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                query = query.Where(q => q.Snid == request.SerialnumberId);
            }

            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                query = query.Where(q => q.Kunid == request.CustomerId);
            }

            // A null OnlyActive behaves like false and returns contracts in any state.
            if (request.OnlyActive.HasValue && request.OnlyActive.Value == true)
            {
                // Active means valid until today or later, not done, and either never blocked
                // (null or DateTime.MinValue) or blocked only from a date after today. For
                // example, a contract blocked as of today is excluded.
                query = query.Where(q => q.Smvertrgueltigbis >= DateTime.Today && (q.Smvertrgesperrt == null || q.Smvertrgesperrt == DateTime.MinValue || q.Smvertrgesperrt > DateTime.Today) && !q.Smvertrerledigt);
            }
            // Ordering is applied in the database before projection. Description becomes null when
            // the column is empty.
            var result = await query.OrderBy(q => q.Smvertrgueltigvon).Select(q => new ServicemanagementContractDto
            {
                Id = q.Smvertrid,
                SerialnumberId = q.Snid,
                CustomerId = q.Kunid,
                Code = q.Smvertrkey.Trim(),
                Description = !string.IsNullOrEmpty(q.Smvertrbezeichnung) ? q.Smvertrbezeichnung.Trim() : null,
                ValidFrom = q.Smvertrgueltigvon,
                ValidUntil = q.Smvertrgueltigbis,
                Blocked = q.Smvertrgesperrt,
                IsDone = q.Smvertrerledigt,
                IsAutomaticRenewal = q.Smvertrautoverlaengerung,
            }).ToListAsync(cancellationToken);
            // When nothing matched, both lookups are skipped.
            if (result.Any())
            {
                List<string> contractsIds = result.Select(q => q.Id).ToList();

                // Only the first definition flagged as contract for the company is used. With
                // none, ContractType stays unset for every result.
                string klassifizierungsDefIdVertragstyp = await _ServicemanagementContextReadOnly.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.Vertrag == true).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                if (!string.IsNullOrWhiteSpace(klassifizierungsDefIdVertragstyp))
                {
                    // The in-memory id list becomes an IN condition in the database query.
                    var typesQuery = _ViewContext.ViewSmvertrklassifizierungen.Where(q => contractsIds.Contains(q.Smvertrid) && q.Kladefid == klassifizierungsDefIdVertragstyp);
                    var contractsTypes = await typesQuery.Select(q => new { q.Smvertrid, q.Klabezeichnung }).ToListAsync(cancellationToken);
                    if (contractsTypes.Any())
                    {
                        foreach (var contractTyp in contractsTypes)
                        {
                            // If a contract has several entries of this definition, each
                            // overwrites the previous one, so the last returned row wins.
                            ServicemanagementContractDto servicemanagementContractDto = result.Where(q => q.Id == contractTyp.Smvertrid).FirstOrDefault();
                            if (servicemanagementContractDto != null)
                            {
                                servicemanagementContractDto.ContractType = contractTyp.Klabezeichnung;
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
