/*
 * Extends the comment DTO with a count of the infobox files attached to the comment.
 */
using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMServiceManagementCommentDto : ServiceManagementCommentDto
    {
        public int? InfoboxFileCount { get; set; }
    }
}
