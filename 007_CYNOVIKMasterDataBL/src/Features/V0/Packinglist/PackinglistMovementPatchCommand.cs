/*
 * Carries a partial update for one packing list movement; the handler returns a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public class PackinglistMovementPatchCommand : IRequest<bool>
{
    public string PackinglistmovementId { get; set; }
    public string ArticleId { get; set; }
    public string StockpositionId { get; set; }
    public int? State { get; set; }
}
