/*
 * MediatR request for freighters, optionally narrowed by Id or code.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Freighter;

public class FreighterQuery : IRequest<List<FreighterDto>>
{
    public string? Id { get; set; }
    public string? Code { get; set; }
}
