/*
 * Answers a MediatR query for the ticket priorities of the current user's company. Active
 * Prioritaeten rows of that company are narrowed by the request's optional Id, Ids and Code,
 * sorted by code, and projected into SMTicketPriorityDto. The description is picked by the user's
 * language, and CommonHelper turns the stored colour into hex text.
 */
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.RxPlusService.BL.Features.Ticket
{
    /// <summary>
    /// Query for all Ticket Prioritys
    /// </summary>
    public class SMTicketPriorityQuery : IRequest<List<SMTicketPriorityDto>>
    {
        /// <summary>
        /// Id of Ticket Priority to query
        /// </summary>
        public string? Id { get; set; }


        /// <summary>
        /// Ids of Ticket Prioritys to query
        /// </summary>
        public List<string>? Ids { get; set; }


        /// <summary>
        /// Code of Ticket Priority to query
        /// </summary>
        public string? Code { get; set; }
    }


    /// <summary>
    /// Handler for SMTicketPriorityQuery
    /// </summary>
    public class SMTicketPriorityQueryHandler : IRequestHandler<SMTicketPriorityQuery, List<SMTicketPriorityDto>>
    {
        private readonly ServicemanagementContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        /// <summary>
        /// ctor
        /// </summary>
        public SMTicketPriorityQueryHandler(ServicemanagementContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context             = context;
            _CurrentUserResolverService = currentUserResolverService;
        }


        /// <summary>
        /// Handler for SMTicketPriorityQuery
        /// </summary>
        public async Task<List<SMTicketPriorityDto>> Handle(SMTicketPriorityQuery request, CancellationToken cancellationToken)
        {
            // Company and language are read once because the query expressions below capture them.
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            var language = _CurrentUserResolverService.GetUserLanguage();

            // The active-row filter and the company filter apply to every request, whatever else
            // it asks for.
            var queryable = _Context.Prioritaeten.WhereOnlyActive().Where(q => q.FirmaID == companyId);
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // A given Id replaces the request's Ids list in place, so Id takes precedence over
                // Ids.
                request.Ids = new List<string> { request.Id };
            }

            if (request.Ids != null && request.Ids.Count > 0)
            {
                // A null or empty Ids list adds no filter.
                queryable = queryable.Where(q => request.Ids.Contains(q.ID));
            }
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // Stored codes are trimmed before the comparison, but request.Code is not, so
                // surrounding spaces in the request prevent a match.
                queryable = queryable.Where(q => q.Kode.Trim() == request.Code);
            }
            // Ordering uses the untrimmed Kode column while the returned Code is trimmed; Farbe
            // goes through RadixRgbIntToHex to produce Color.
            return await queryable.OrderBy(q => q.Kode).Select(q => new SMTicketPriorityDto
            {
                  Id            = q.ID
                , Code          = q.Kode.Trim()
                , Description   = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
                , Color         = CommonHelper.RadixRgbIntToHex(q.Farbe)
            }).ToListAsync(cancellationToken);
        }
    }
}
