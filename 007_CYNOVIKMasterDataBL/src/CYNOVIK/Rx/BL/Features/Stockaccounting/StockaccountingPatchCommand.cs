/*
 * Stock ID, optional movement ID, and the old and new stock position IDs for a stock accounting
 * reassignment.
 */
using MediatR;

namespace CYNOVIK.Rx.BL.Features.Stockaccounting;

public class StockaccountingPatchCommand : IRequest<bool>
{
    public string StockId { get; set; }
    public string StockaccountingId { get; set; }

    public string StockpositionIdOld { get; set; }
    public string StockpositionIdNew { get; set; }
}
