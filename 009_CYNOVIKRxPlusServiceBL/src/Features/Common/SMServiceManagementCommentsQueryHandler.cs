/*
 * Loads service management comments and adds the number of infobox files for each one. Handle
 * forwards the request filters to ServiceManagementCommentQuery via MediatR and copies each
 * returned comment into an SMServiceManagementCommentDto. It then sends one InfoboxfilesQuery of
 * type SmNote per comment, one after another, and stores the count on that comment. When no
 * comments are found it returns an empty list rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
using CYNOVIK.System.BL.Features.Infobox;
using CYNOVIK.System.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMServiceManagementCommentsQueryHandler : IRequestHandler<SMServiceManagementCommentQuery, List<SMServiceManagementCommentDto>>
    {
        private IMediator _Mediator;
        
        // Dependency-Injection Konstruktor
        public SMServiceManagementCommentsQueryHandler(IMediator mediator)
        {
            _Mediator = mediator;
        }

        public async Task<List<SMServiceManagementCommentDto>> Handle(SMServiceManagementCommentQuery request, CancellationToken cancellationToken)
        {
            var commentsQuery = new ServiceManagementCommentQuery
            {
                FkId = request.FkId,
                Id = request.Id,
                Ids = request.Ids?.ToList(),
                Type = request.Type
            };
            var comments = await _Mediator.Send(commentsQuery, cancellationToken);
            if (!comments.Any())
            {
                return new List<SMServiceManagementCommentDto>();
            }

            // InfoboxFileCount starts at 0 and is overwritten by the loop below.
            var result = comments.ConvertAll(q => new SMServiceManagementCommentDto
            {
                Id = q.Id,
                Type = q.Type,
                Contact = q.Contact,
                Note = q.Note,
                NoteNoHtml = q.NoteNoHtml,
                HtmlContainImages = q.HtmlContainImages,
                Employee = q.Employee,
                InfoboxFileCount = 0,
                Date = q.Date,
                SentOn = q.SentOn,
                ReadOn = q.ReadOn,
                External = q.External,
                FkId = q.FkId
            });

            // Anzahl Infoboxdateien holen
            foreach (var smComments in result)
            {
                // Each comment costs one more awaited mediator call, so ten comments mean ten
                // sequential infobox queries.
                var infobFiles = await _Mediator.Send(new InfoboxfilesQuery
                {
                    InfoboxTyp = Infoboxtype.SmNote,
                    Id = smComments.Id
                }, cancellationToken);

                // If the infobox query returns null, the count becomes null instead of keeping its
                // starting value of 0.
                smComments.InfoboxFileCount = infobFiles?.Count;
            }

            return result;
        }
    }
}
