/*
 * Lists the current user's infobox folders for one infobox type, each annotated with how many
 * visible files it holds for a linked record. The handler requires company, user and FkId. It
 * loads the folders through InfoboxHelper.GetInfoboxfolders and copies them into count DTOs with
 * Files set to zero. It then loads the files for FkId through InfoboxHelper.GetInfoboxfiles with
 * the same document filter used by the other infobox queries. The files are grouped by folder
 * number, and each group's count is written into the folder with that number. Folders are loaded
 * first because the counts are only filled into DTOs that already exist.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Common.Enums;
using System.Collections.Generic;
using System.Linq;
using CYNOVIK.System.BL.Common.Helpers;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using CYNOVIK.System.BL.Radix;
using System.Linq.Expressions;
using System;
using JalraRo.Core.Base.Common;
using CYNOVIK.System.BL.Common.Dtos;
using Ardalis.GuardClauses;

namespace CYNOVIK.System.BL.Features.Infobox
{
    /// <summary>
    /// Folder DTO extended with the number of files counted for it; the count stays 0 when no file
    /// matches.
    /// </summary>
    public class InfoboxfolderWithFilecountQueryDto : InfoboxfolderDto
    {
        public int Files { get; set; }
    }

    public class InfoboxfoldersWithFilecountQuery : IRequest<List<InfoboxfolderWithFilecountQueryDto>>
    {
        public Infoboxtype InfoboxTyp { get; set; }
        /// <summary>
        /// Id of the record whose files are counted; it is sent as the single entry of the Id list
        /// to GetInfoboxfiles.
        /// </summary>
        public string FkId { get; set; }
        public int? Number { get; set; }
    }

    public class InfoboxfoldersWithFilecountQueryHandler : IRequestHandler<InfoboxfoldersWithFilecountQuery, List<InfoboxfolderWithFilecountQueryDto>>
    {
        private SystemContext _Context;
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
        public InfoboxfoldersWithFilecountQueryHandler(SystemContext systemContext, SystemContextReadOnly systemContextReadOnly,
            IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = systemContext;
            _ContextReadOnly = systemContextReadOnly;
            _Acslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<InfoboxfolderWithFilecountQueryDto>> Handle(InfoboxfoldersWithFilecountQuery request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID();
            string userId = _CurrentUserResolverService.GetUserID();
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(userId, nameof(userId));
            Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));

            // No Id list is passed, so the helper's default for that optional parameter applies;
            // Number narrows folders the same way it narrows files below.
            var infoboxfolders = await InfoboxHelper.GetInfoboxfolders(_ContextReadOnly,
                userId,
                request.Number, language,
                request.InfoboxTyp,
                cancellationToken);

            // Only the listed properties are copied, so Visibilities and InfoboxSaveInto keep
            // their defaults in the result; every Files value starts at 0.
            var result = infoboxfolders.Select(q => new InfoboxfolderWithFilecountQueryDto()
            {
                Id = q.Id,
                Description = q.Description,
                Files = 0,
                Number = q.Number,
                Order = q.Order,
                Right = q.Right,
                Type = q.Type
            }).ToList();

            // Same document filter as the file queries: types from DokumenteTypes and Extern
            // false.
            Expression<global::System.Func<TextdokDateienDb, bool>> expressionDokumenteDateien = (q) => InfoboxHelper.DokumenteTypes.Contains(q.Textdokumente.Typ) && q.Extern == false;

            if (expressionDokumenteDateien != null)
            {
                // The same Number is used as the file folder filter, so counts cover only the
                // folders that were just loaded for that number.
                var dokumenteDateien = await InfoboxHelper.GetInfoboxfiles(_ContextReadOnly, _Context, _Acslib,
                    companyId, userId, request.Number, language,
                    request.InfoboxTyp, new List<string> { request.FkId }, expressionDokumenteDateien, 
                    _CurrentUserResolverService, cancellationToken);

                // A null or empty file list leaves every folder at 0.
                if (dokumenteDateien != null &&  dokumenteDateien.Any())
                {
                    // Example: files in folders 2, 2 and 5 give groups {2, 2} and {5, 1}.
                    var groupByFolder = dokumenteDateien.GroupBy(q => q.FolderNumber).Select(x => new { Number = x.Key, fileCount = x.Count()} ).ToList();

                    foreach (var fileGroupByFolder in groupByFolder)
                    {
                        // Find returns the first folder with that number, so a group with no
                        // matching folder is dropped, and with duplicate numbers only the first
                        // folder is updated. In the example, folder 2 gets 2 and folder 5 gets 1.
                        var folder = result.Find(q => q.Number == fileGroupByFolder.Number);
                        if (folder != null) folder.Files = fileGroupByFolder.fileCount;
                    }
                }
            }

            return result;
        }
    }
}
