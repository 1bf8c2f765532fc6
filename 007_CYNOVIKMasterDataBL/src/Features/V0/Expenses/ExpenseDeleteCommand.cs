/*
 * MediatR request naming an expense by Id, answered with a boolean.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpenseDeleteCommand : IRequest<bool>
{
    public string? Id
    { get; set; }
}
