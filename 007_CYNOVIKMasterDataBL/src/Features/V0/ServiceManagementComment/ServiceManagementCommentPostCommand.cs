/*
 * Adds FkId and a note Type to the shared comment fields instead of an Id, and is answered with a
 * string.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;


namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment
{
    public class ServiceManagementCommentPostCommand : ServiceManagementCommentCommand
    {
        public string? FkId { get; set; }
        public ServicemanangementNoteType Type { get; set; }
    }
}
