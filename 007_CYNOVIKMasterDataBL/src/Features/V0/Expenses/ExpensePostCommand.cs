/*
 * Expense creation request: base fields plus an optional electronic-payment flag.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpensePostCommand : ExpenseBaseCommand
{
    public bool? ElectronicPayment
    { get; set; }
}
