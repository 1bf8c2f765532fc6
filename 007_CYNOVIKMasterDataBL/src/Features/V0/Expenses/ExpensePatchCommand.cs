/*
 * Expense change request: the shared base fields plus the target Id.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpensePatchCommand : ExpenseBaseCommand
{
    public string? Id
    { get; set; }
}
