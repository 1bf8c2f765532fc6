/*
 * MediatR request that returns ExpenseTypesDto items, with an optional, nullable OnlyActive flag.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses.Types;

public class ExpenseTypesQuery : IRequest<List<ExpenseTypesDto>>
{
    public bool? OnlyActive { get; set; }
}
