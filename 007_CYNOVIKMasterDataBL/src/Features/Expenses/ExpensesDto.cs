/*
 * The row shape for an expense list, with two descriptions, a preformatted price, the date, the
 * control state and note, and a paid flag.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpensesDto
{
    public string Id { get; set; }
    public string Description { get; set; }
    public string Description2 { get; set; }
    public string Price { get; set; }
    public DateTime Date { get; set; }
    public ExpensesControlStateType ControlState { get; set; }
    public string ControlNote { get; set; }
    public bool Paid { get; set; }
}
