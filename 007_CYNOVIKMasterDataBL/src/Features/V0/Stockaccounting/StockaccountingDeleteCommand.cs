/*
 * A MediatR request that carries one stock accounting id and is answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting;

public class StockaccountingDeleteCommand : IRequest<bool>
{
    public string? StockaccountingId { get; set; }
}
