/*
 * Carries the data for creating a packing list movement through MediatR; the handler returns a
 * string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public class PackinglistMovementPostCommand : IRequest<string>
{
    public string PackinglistId { get; set; }
    public string ArticleId { get; set; }
    public string StockpositionId { get; set; }
    public string Description { get; set; }
    public decimal Quantity { get; set; }
}
