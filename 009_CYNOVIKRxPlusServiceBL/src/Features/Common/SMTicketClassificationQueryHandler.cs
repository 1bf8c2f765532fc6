/*
 * Answers two MediatR queries for service-ticket classifications: one ticket by FkId, or several
 * tickets by FkIds. Both handlers take the same path. They read the current user's company and
 * language, and fetch the classification definitions through a locally built
 * SMClassificationDefinitionQueryHandler. They make one blank SMTicketClassification per
 * definition, then read stored values with ClassificationHelper.ReadList and copy each onto the
 * entry with the same DefinitionId. Definitions with no stored value keep only their definition
 * fields.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Views;

using Microsoft.Extensions.Options;
using CYNOVIK.RxPlusService.BL.Config;
using Microsoft.Extensions.Configuration;
using Ardalis.GuardClauses;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationQueryHandler : IRequestHandler<SMTicketClassificationQuery, SMTicketClassificationsDto>, IRequestHandler<SMTicketClassificationsQuery, List<SMTicketClassificationsDto>>
    {
        #region Atributes

        /// <summary>
        /// Read-only master data context, passed to both the definition handler and
        /// ClassificationHelper.ReadList.
        /// </summary>
        private readonly MasterDataContextReadOnly _Context;
        /// <summary>
        /// Only forwarded to the definition handler; this class reads no setting from it itself.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig> _Config;

        /// <summary>
        /// Used only by ClassificationHelper.ReadList.
        /// </summary>
        private readonly ViewContext _ViewContext;
        /// <summary>
        /// Supplies the company id and language, and is forwarded to the definition handler.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        #endregion Atributes

        #region Constructors

        public SMTicketClassificationQueryHandler(MasterDataContextReadOnly context, ViewContext viewContext, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _Config = config;

            _ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns a single DTO for request.FkId, holding one entry per classification definition.
        /// </summary>
        public async Task<SMTicketClassificationsDto> Handle(SMTicketClassificationQuery request, CancellationToken cancellationToken)
        {
            string? companyId = _CurrentUserResolverService.GetCompanyID();
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

            // Both guards throw before any query runs, so a null, empty or whitespace company or
            // FkId never reaches the database.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.FkId, "request.FkId");

            SMTicketClassificationsDto result = new()
            {
                FkId = request.FkId,
                Type = ClassificationFkType.ServiceTicket,
                Classifications = new List<SMTicketClassification>()
            };

            // Built directly rather than sent through the mediator, so it runs with this handler's
            // context, config and current user.
            SMClassificationDefinitionQueryHandler smClassificationDefinition = new SMClassificationDefinitionQueryHandler(_Context, _Config, _CurrentUserResolverService);
            List<SMTicketClassificationDefinitionDto> definitions = await smClassificationDefinition.Handle(new SMTicketClassificationDefinitionQuery(), cancellationToken);
            // With no definitions, Classifications stays empty, and the count check below skips
            // the value lookup entirely.
            if (definitions != null)
            {
                result.Classifications = definitions.Select(q => new SMTicketClassification()
                {
                    Type = ClassificationFkType.ServiceTicket,
                    DefinitionId = q.Id,
                    DefinitionCode = q.Code,
                    DefinitionDescription = q.Description,
                    DefinitionIsMandatory = q.IsMandatory
                }).ToList();
            }

            if (result.Classifications != null && result.Classifications.Count > 0)
            {
                // Stored values are read for this one ticket only, in the user's language.
                List<ClassificationDto> classifications = await ClassificationHelper.ReadList(_Context, _ViewContext,
                                                                                               companyId, ClassificationFkType.ServiceTicket, null,
                                                                                               new List<string>() { request.FkId }, language);
                if (classifications != null && classifications.Count > 0)
                {
                    foreach (ClassificationDto classificationValue in classifications)
                    {
                        // FirstOrDefault fills only the first entry with a given DefinitionId.
                        // Values whose definition is not listed are dropped, and if two values
                        // share a DefinitionId, the later one overwrites the earlier. Example:
                        // with definitions A and B and a stored value only for B, A keeps just its
                        // definition fields while B also gets Id and classification fields.
                        SMTicketClassification? classification = result.Classifications.FirstOrDefault(q => q.DefinitionId == classificationValue.DefinitionId);
                        if (classification != null)
                        {
                            classification.Id = classificationValue.Id;

                            classification.ClassificationId = classificationValue.ClassificationId;
                            classification.ClassificationCode = classificationValue.ClassificationCode;
                            classification.ClassificationDescription = classificationValue.ClassificationDescription;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Batch form of the handler above, returning one DTO per entry in request.FkIds, in the
        /// same order.
        /// </summary>
        public async Task<List<SMTicketClassificationsDto>> Handle(SMTicketClassificationsQuery request, CancellationToken cancellationToken)
        {
            string? companyId = _CurrentUserResolverService.GetCompanyID();
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            // Only null is rejected; an empty FkIds yields an empty result.
            Guard.Against.Null(request.FkIds, "request.FkIds");

            List<SMTicketClassificationsDto> result = new();

            SMClassificationDefinitionQueryHandler smClassificationDefinition = new SMClassificationDefinitionQueryHandler(_Context, _Config, _CurrentUserResolverService);
            List<SMTicketClassificationDefinitionDto> definitions = await smClassificationDefinition.Handle(new SMTicketClassificationDefinitionQuery(), cancellationToken);
            // Unlike the single-ticket handler, a null definitions list returns an empty list even
            // when FkIds has items. An empty, non-null definitions list still reaches ReadList.
            if (definitions != null)
            {
                foreach (string itemId in request.FkIds)
                {
                    SMTicketClassificationsDto item = new()
                    {
                        FkId = itemId,
                        Type = ClassificationFkType.ServiceTicket,
                        Classifications = new List<SMTicketClassification>()
                    };
                    // Each ticket gets its own new entry objects, so filling one ticket never
                    // changes another. Example: two FkIds and three definitions give two DTOs of
                    // three entries each.
                    item.Classifications = definitions.Select(q => new SMTicketClassification()
                    {
                        Type = ClassificationFkType.ServiceTicket,
                        DefinitionId = q.Id,
                        DefinitionCode = q.Code,
                        DefinitionDescription = q.Description,
                        DefinitionIsMandatory = q.IsMandatory
                    }).ToList();

                    result.Add(item);
                }

                // One ReadList call covers all tickets, instead of one call per FkId.
                List<ClassificationDto> classifications = await ClassificationHelper.ReadList(_Context, _ViewContext,
                                                                                               companyId, ClassificationFkType.ServiceTicket, null,
                                                                                               request.FkIds, language);
                if (classifications != null && classifications.Count > 0)
                {
                    foreach (ClassificationDto classificationValue in classifications)
                    {
                        // Values are routed first by FkId, then by DefinitionId. If FkIds holds a
                        // duplicate, Find returns the first matching DTO, so only that one is
                        // filled.
                        SMTicketClassificationsDto? item = result.Find(q => q.FkId == classificationValue.FkId);
                        if (item != null)
                        {
                            SMTicketClassification? classification = item.Classifications.Find(q => q.DefinitionId == classificationValue.DefinitionId);
                            if (classification != null)
                            {
                                classification.Id = classificationValue.Id;

                                classification.ClassificationId = classificationValue.ClassificationId;
                                classification.ClassificationCode = classificationValue.ClassificationCode;
                                classification.ClassificationDescription = classificationValue.ClassificationDescription;
                            }
                        }
                    }
                }
            }

            return result;
        }

        #endregion Methods
    }
}
