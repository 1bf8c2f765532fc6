/*
 * MediatR request carrying only a comment Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
public class ServiceManagementCommentDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
