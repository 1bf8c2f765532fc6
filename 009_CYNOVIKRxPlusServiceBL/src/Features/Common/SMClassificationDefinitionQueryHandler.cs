/*
 * Returns the ticket classification definitions named in configuration, narrowed by an optional Id
 * or Code from the request. Handle reads the company and user language from the current-user
 * service and splits the semicolon-separated ID lists from RxPlusServiceConfig. It then builds one
 * EF Core query over KlassifizierungsDef and runs it once with ToListAsync. The mandatory ID list
 * does not filter the results; it only sets IsMandatory on each one.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.RxPlusService.BL.Config;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using MediatR;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Ardalis.GuardClauses;


namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMClassificationDefinitionQueryHandler : IRequestHandler<SMTicketClassificationDefinitionQuery, List<SMTicketClassificationDefinitionDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly RxPlusServiceConfig _Config;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        
        // Dependency-Injection Konstruktor
        public SMClassificationDefinitionQueryHandler
            (MasterDataContextReadOnly context, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            // IOptionsSnapshot is scoped, so the configuration is read once per request scope and
            // kept for this handler's lifetime.
            _Config = config.Value;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SMTicketClassificationDefinitionDto>> Handle(SMTicketClassificationDefinitionQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();
            // A blank company ID throws here, before any configuration or database access.
            Guard.Against.NullOrWhiteSpace(companyId);
            
            // With no ticket IDs configured, no query runs and the caller gets null rather than an
            // empty list.
            if(string.IsNullOrWhiteSpace(_Config.ClassificationDefinitionIds_Ticket))
            {
                return null;
            }
            // Entries are not trimmed, so "A;B" yields A and B, while "A; B" yields " B", which
            // only matches an ID that starts with a space.
            var classificationDefinitionIds = _Config.ClassificationDefinitionIds_Ticket
                .Split(';')
                .ToList();
            
            // If the mandatory setting is missing, the list stays null, and the projection below
            // then marks every result as not mandatory.
            var classificationDefinitionIdsMandatory = _Config.ClassificationDefinitionIds_Ticket_Mandatory
                ?.Split(';')
                .ToList();

            // The query is deferred, and the list Contains becomes an SQL IN over the configured
            // IDs, so only active definitions of type Ticket from that list qualify.
            var classifications = _Context
                .KlassifizierungsDef
                .Where(q => classificationDefinitionIds.Contains(q.ID) &&
                            !q.Inaktiv &&
                            q.Typ == (int)ClassificationFkType.Ticket);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                classifications = classifications.Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // Both sides are trimmed and upper-cased, so a request Code of " ab " matches a
                // Kode of "AB".
                classifications = classifications
                    .Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }
            
            // Results are sorted by Folge, and ties are broken by Kode.
            return await classifications
                .OrderBy(q => q.Folge)
                .ThenBy(q => q.Kode)
                .Select
                (
                    q => new SMTicketClassificationDefinitionDto
                    {
                        Id = q.ID,
                        Code = q.Kode,
                        Description = CommonHelper.GetLanguageDescription
                            (language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                        IsMandatory = classificationDefinitionIdsMandatory != null &&
                                      classificationDefinitionIdsMandatory.Contains(q.ID)
                    }
                )
                .ToListAsync(cancellationToken);
        }
    }
}
