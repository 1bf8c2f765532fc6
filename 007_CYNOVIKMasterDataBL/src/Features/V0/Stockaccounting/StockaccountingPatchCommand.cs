/*
 * A MediatR request, answered with a bool, that names a stock and a stock accounting entry and
 * gives an old and a new stock position id for it.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting;

public class StockaccountingPatchCommand : IRequest<bool>
{
    /// <summary>
    /// SLO
    /// HWE
    /// </summary>
    public string? StockId { get; set; }
    public string? StockaccountingId { get; set; }
    public string? StockpositionIdOld { get; set; }
    public string? StockpositionIdNew { get; set; }
}
