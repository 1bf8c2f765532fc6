/*
 * Adds an Id to the shared comment fields and inherits the string result from its base.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment
{
    public class ServiceManagementCommentPatchCommand : ServiceManagementCommentCommand
    {
        public string? Id { get; set; }
    }
}
