/*
 * Carries one document state record: identifier, code, description and numeric state.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Documentstate;

public class DocumentstateDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
    public int State { get; set; }
}
