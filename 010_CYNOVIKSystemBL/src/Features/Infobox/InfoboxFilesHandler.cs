/*
 * Answers a query for the full infobox file DTOs linked to one Id, optionally narrowed to one
 * folder number. The handler reads the company, user and language from the current user and
 * requires both the company and the requested Id. It builds the same document filter used
 * elsewhere: document types from InfoboxHelper.DokumenteTypes and Extern false. It then delegates
 * to InfoboxHelper.GetInfoboxfiles, passing the read-only and writable contexts, the package
 * library, the folder number, the infobox type, a one-element Id list and the resolver service
 * itself. The helper's list is returned as is.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Common.Helpers;
using CYNOVIK.System.BL.Radix;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using MediatR;
using System.Linq.Expressions;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.System.BL.Features.Infobox
{
    /// <summary>
    /// Infobox Query definition
    /// </summary>
    public class InfoboxfilesQuery : IRequest<List<InfoboxfileDto>>
    {
        /// <summary>
        /// Infobox Type 
        /// </summary>
        public Infoboxtype InfoboxTyp { get; set; }
        /// <summary>
        /// Infobox File ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Folder
        /// </summary>
        public int? FolderNumber { get; set; }
    }

    /// <summary>
    /// Needs both a writable and a read-only context because GetInfoboxfiles takes both; this
    /// handler itself performs no query of its own.
    /// </summary>
    public class InfoboxfilesQueryHandler : IRequestHandler<InfoboxfilesQuery, List<InfoboxfileDto>>
    {
        private readonly SystemContext _Context;
        private readonly SystemContextReadOnly _ContextReadOnly;
        private IPackAcslib _Acslib;
        private ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Infobox Query Handler constructor
        /// </summary>
        /// <param name="systemContext">EF Core Context</param>
        /// <param name="systemContextReadOnly">EF Core Context Read-Only</param>
        /// <param name="packAcslib">Packages methods</param>
        /// <param name="currentUserResolverService">Service for resolving current user</param>
        public InfoboxfilesQueryHandler(SystemContext systemContext, SystemContextReadOnly systemContextReadOnly,
            IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = systemContext;
            _ContextReadOnly = systemContextReadOnly;
            _Acslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<InfoboxfileDto>> Handle(InfoboxfilesQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            // Unlike the ids-only query, this one rejects a blank Id before any database access.
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // Expression tree passed to the helper so it can be translated into the file query:
            // document types in DokumenteTypes and Extern false.
            Expression<global::System.Func<TextdokDateienDb, bool>> expressionTextdokumente = (q) => InfoboxHelper.DokumenteTypes.Contains(q.Textdokumente.Typ) && q.Extern == false;

            if (expressionTextdokumente != null)
            {
                // FolderNumber is forwarded as given, including null, and the resolver service is
                // passed along, so the helper can read further user data itself.
                var infoboxfiles = await InfoboxHelper.GetInfoboxfiles(_ContextReadOnly, _Context, _Acslib,
                    companyId, userId, request.FolderNumber, userLanguage,
                    request.InfoboxTyp, new List<string> { request.Id }, expressionTextdokumente,
                    _CurrentUserResolverService, cancellationToken);

                return infoboxfiles;
            }

            return new List<InfoboxfileDto>();
        }
    }
}
