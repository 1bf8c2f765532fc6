/*
 * Holds one row of an expense list: display text, a formatted price beside the numeric amount in
 * master currency, the date, control state and paid flag.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpensesDto
{
    public string Id { get; set; }
    public string Description { get; set; }
    public string? Description2 { get; set; }
    public string Price { get; set; }
    public decimal PriceMasterCurrency { get; set; }
    public string CurrencyId { get; set; }
    public DateTime Date { get; set; }
    public ExpensesControlStateType ControlState { get; set; }
    public string? ControlNote { get; set; }
    public bool Paid { get; set; }
}
