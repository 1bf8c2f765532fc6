/*
 * Agent result row that AgentQueryHandler fills with the id, trimmed code and address description.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Agent;

public class AgentDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
}
