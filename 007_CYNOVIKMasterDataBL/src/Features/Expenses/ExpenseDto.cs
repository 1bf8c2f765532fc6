/*
 * Carries one expense to callers. It holds a preformatted price string next to the raw amount and
 * currency id, and type and payment labels in the user's language next to their ids. It also
 * carries control state, a paid flag and an optional customer that is filled in separately.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpenseDto
{
    public string Id { get; set; }
    public DateTime Date { get; set; }
    public string DocNumber { get; set; }
    public string ExpensesType { get; set; }
    public string Description { get; set; }
    public string Reason { get; set; }
    public string PaymentType { get; set; }
    public string Price { get; set; }
    public string Annotation { get; set; }
    public bool CompanyPays { get; set; }
    public ExpensesCustomerDto Customer { get; set; }
    public int KM { get; set; }
    public int KWh { get; set; }
    public string FromTo { get; set; }
    public decimal Ammount { get; set; }
    public string CurrencyId { get; set; }
    public string PaymentTypeId { get; set; }
    public string ExpensesTypeId { get; set; }
    public ExpensesControlStateType ControlState { get; set; }
    public string ControlNote { get; set; }
    /// <summary>
    /// ExpenseQueryHandler sets this to true when either the booking id or the MaSpID on the record
    /// is non-empty.
    /// </summary>
    public bool Paid { get; set; }
}
