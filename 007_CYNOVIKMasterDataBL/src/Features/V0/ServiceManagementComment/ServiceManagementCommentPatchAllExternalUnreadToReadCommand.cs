/*
 * MediatR request answered with a bool, keyed by FkId and note Type rather than one comment Id.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
public class ServiceManagementCommentPatchAllExternalUnreadToReadCommand : IRequest<bool>
{
    public string? FkId { get; set; }
    public ServicemanangementNoteType Type { get; set; }
}
