/*
 * Shared comment fields plus an Id, the same shape as the patch command, answered with a string.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment
{
    public class ServiceManagementCommentPutCommand  : ServiceManagementCommentCommand
    {
        public string? Id { get; set; }
    }
}
