/*
 * Defines the infobox folder DTOs and a query that lists folders for the current user. The handler
 * reads the user id, user group and language and prints the user id and group to the console. It
 * then asks InfoboxHelper.GetInfoboxfolders on the read-only context for folders of the requested
 * infobox type. The request's optional number and optional Id list are forwarded as well. Unlike
 * the file queries, this handler checks neither company nor user before the call.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Common.Helpers;
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.System.BL.Features.Infobox
{
    /// <summary>
    /// Pairs one infobox type with the right that applies to a folder for that type.
    /// </summary>
    public class InfoboxfolderVisibility
    {
        public Infoboxtype Type { get; set; }
        public InfoboxRightType Right { get; set; }
    }

    /// <summary>
    /// Folder as returned to callers, with its number, display order, right, save target and
    /// per-type visibilities.
    /// </summary>
    public class InfoboxfolderDto
    {
        public string Id { get; set; }
        public int Number { get; set; }
        public string Description { get; set; }
        public List<InfoboxfolderVisibility> Visibilities { get; set; }
        public int Type { get; set; }
        public int Order { get; set; }
        public InfoboxRightType Right { get; set; }
        public InfoboxSaveIntoType InfoboxSaveInto { get; set; }
    }

    /// <summary>
    /// Number and Ids are both optional here and are forwarded unchanged to GetInfoboxfolders.
    /// </summary>
    public class InfoboxfoldersQuery : IRequest<List<InfoboxfolderDto>>
    {
        public List<string> Ids { get; set; }
        public Infoboxtype InfoboxTyp { get; set; }
        public int? Number { get; set; }
    }

    public class InfoboxfoldersQueryHandler : IRequestHandler<InfoboxfoldersQuery, List<InfoboxfolderDto>>
    {
        private readonly SystemContextReadOnly _Context;
        private ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Infobox Query Handler constructor
        /// </summary>
        /// <param name="systemContext">EF Core Context Read-Only</param>
        /// <param name="currentUserResolverService">Service for resolving current user</param>
        public InfoboxfoldersQueryHandler(SystemContextReadOnly systemContext, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = systemContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<InfoboxfolderDto>> Handle(InfoboxfoldersQuery request, CancellationToken cancellationToken)
        {
            var userId = _CurrentUserResolverService.GetUserID();
            // The group id is used only in the console line below and is not passed to the folder
            // lookup.
            var userGroupId = _CurrentUserResolverService.GetUserGroup();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();

            // Console.Write adds no line break, so output from successive requests runs together
            // on one line.
            global::System.Console.Write("userId:" + userId + " groupId:" + userGroupId);

            // The helper takes the cancellation token before the optional Id list, so Ids is the
            // last argument.
            var infoboxIds = await InfoboxHelper.GetInfoboxfolders(_Context, userId, request.Number, userLanguage, 
                request.InfoboxTyp, cancellationToken, request.Ids);

            return infoboxIds;
        }
    }
}
