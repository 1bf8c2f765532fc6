/*
 * Filter for comment lists, whose Id, Ids, FkId and Type are passed unchanged to
 * ServiceManagementCommentQuery by SMServiceManagementCommentsQueryHandler.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMServiceManagementCommentQuery : IRequest<List<SMServiceManagementCommentDto>>
    {
        public string Id { get; set; }
        public List<string> Ids { get; set; }
        public string FkId { get; set; }
        public ServicemanangementNoteType Type { get; set; }
    }
}
