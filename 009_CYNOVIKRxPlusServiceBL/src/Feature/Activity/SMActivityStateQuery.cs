/*
 * Answers a MediatR query for the activity states of the current user's company. The handler reads
 * the active SMZustaende rows flagged as activities, narrows them by the request's optional Id,
 * Ids and Code, and projects them into SMActivityStateDto sorted by code. The company and the
 * description language come from the current-user service. The configured StateId_ActivityNew
 * decides which single state is reported as the default.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Activity
{
    /// <summary>
    /// Query for all Activity States
    /// </summary>
    public class SMActivityStateQuery : IRequest<List<SMActivityStateDto>>
    {
        /// <summary>
        /// Id of Activity State to query
        /// </summary>
        public string? Id { get; set; }


        /// <summary>
        /// Ids of Activity States to query
        /// </summary>
        public List<string>? Ids { get; set; }


        /// <summary>
        /// Code of Activity State to query
        /// </summary>
        public string? Code { get; set; }
    }


    /// <summary>
    /// Handler for SMActivityStateQuery
    /// </summary>
    public class SMActivityStateQueryHandler : IRequestHandler<SMActivityStateQuery, List<SMActivityStateDto>>
    {
        private readonly ServicemanagementContext       _Context;
        /// <summary>
        /// Value is read once in the constructor, so this handler instance keeps the settings of
        /// its own scope; only StateId_ActivityNew is used.
        /// </summary>
        private readonly RxPlusServiceConfig            _Config;
        private readonly ICurrentUserResolverService    _CurrentUserResolverService;


        /// <summary>
        /// ctor
        /// </summary>
        public SMActivityStateQueryHandler(ServicemanagementContext context, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
        {
            _Context                    = context;
            _Config                     = config.Value;
            _CurrentUserResolverService = currentUserResolverService;
        }


        /// <summary>
        /// Handler for SMActivityStateQuery
        /// </summary>
        public async Task<List<SMActivityStateDto>> Handle(SMActivityStateQuery request, CancellationToken cancellationToken)
        {
            // Company and language are fetched once up front because the query expressions below
            // capture them.
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            var language = _CurrentUserResolverService.GetUserLanguage();

            // Every request gets this base filter: only active rows, only rows with Aktivitaet
            // true, and only the current company's rows.
            var queryable = _Context.SMZustaende.WhereOnlyActive().Where(q => q.Aktivitaet == true && q.FirmaID == companyId);
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // A given Id replaces any Ids list and changes the request object itself, so Id
                // "A" with Ids ["B","C"] returns at most state A.
                request.Ids = new List<string> { request.Id };
            }

            // A null or empty list adds no filter, so a request with no Id and no Ids returns
            // every state that passes the base filter.
            if (request.Ids != null && request.Ids.Count > 0)
            {
                queryable = queryable.Where(q => request.Ids.Contains(q.ID));
            }
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // Only the stored code is trimmed; request.Code is compared as given, so a request
                // code with surrounding spaces matches nothing.
                queryable = queryable.Where(q => q.Kode.Trim() == request.Code);
            }
            // Sorting uses the raw Kode column while the returned Code is trimmed; IsDefault is
            // true only for the row whose ID equals StateId_ActivityNew and false for every other
            // row.
            return await queryable.OrderBy(q => q.Kode).Select(q => new SMActivityStateDto
            {
                  Id            = q.ID
                , Code          = q.Kode.Trim()
                , Description   = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
                , State         = (SMState)q.Status
                , IsDefault     = q.ID == _Config.StateId_ActivityNew
            }).ToListAsync(cancellationToken);
        }
    }
}
