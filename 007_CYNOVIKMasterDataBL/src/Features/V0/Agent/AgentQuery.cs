/*
 * Agent lookup request, where a blank Id or Code leaves that filter off in AgentQueryHandler.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Agent;

public class AgentQuery : IRequest<List<AgentDto>>
{
    public string Id { get; set; }

    public string Code { get; set; }
}
