/*
 * Answers a query for the identifier records of infobox files linked to one Id. The handler takes
 * the company, user and language from the current user and requires only the company to be set. It
 * then builds a filter that keeps text-document files whose document type is in
 * InfoboxHelper.DokumenteTypes and that are not external. InfoboxHelper.GetInfoboxfilesIds
 * receives this filter together with the read-only context, the infobox type and the single
 * requested Id. Its result is returned unchanged, and all selection and access logic lives in that
 * helper.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Common.Helpers;
using CYNOVIK.System.BL.Radix;
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.System.BL.Features.Infobox
{
    /// <summary>
    /// Infobox Query definition
    /// </summary>
    public class InfoboxfilesIdsQuery : IRequest<List<InfoboxfileIdsDto>>
    {
        /// <summary>
        /// Infobox Type 
        /// </summary>
        public Infoboxtype InfoboxTyp { get; set; }
        /// <summary>
        /// Infobox File ID
        /// </summary>
        public string Id { get; set; }
    }

    /// <summary>
    /// Read-only handler; it only queries through SystemContextReadOnly and writes nothing.
    /// </summary>
    public class InfoboxfilesIdsQueryHandler : IRequestHandler<InfoboxfilesIdsQuery, List<InfoboxfileIdsDto>>
    {
        private readonly SystemContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Infobox Query Handler constructor
        /// </summary>
        /// <param name="systemContext">EF Core Context</param>
        /// <param name="currentUserResolverService">Service for resolving current user</param>
        public InfoboxfilesIdsQueryHandler(SystemContextReadOnly systemContext, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = systemContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<InfoboxfileIdsDto>> Handle(InfoboxfilesIdsQuery request, CancellationToken cancellationToken)
        {
            // Only the company is guarded; user id and language are passed on as resolved, even if
            // empty.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // The lambda is kept as an expression tree so the helper's query provider can
            // translate it, restricting files to listed document types and to Extern false.
            Expression<global::System.Func<TextdokDateienDb, bool>> expressionTextdokumente = (q) => InfoboxHelper.DokumenteTypes.Contains(q.Textdokumente.Typ) && q.Extern == false;

            if (expressionTextdokumente != null)
            {
                // Id is not guarded here, so a missing Id is passed as a list holding one null
                // entry.
                var infoboxfiles = await InfoboxHelper.GetInfoboxfilesIds(_Context, companyId, userId, userLanguage,
                    request.InfoboxTyp, new List<string> { request.Id }, expressionTextdokumente, cancellationToken);

                return infoboxfiles;
            }

            return new List<InfoboxfileIdsDto>();
        }
    }
}
