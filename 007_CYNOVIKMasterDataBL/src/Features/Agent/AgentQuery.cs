/*
 * MediatR request for agent records, with optional identifier and code filters.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Agent;

public class AgentQuery : IRequest<List<AgentDto>>
{
    public string? Id { get; set; }
    public string? Code { get; set; }
}
