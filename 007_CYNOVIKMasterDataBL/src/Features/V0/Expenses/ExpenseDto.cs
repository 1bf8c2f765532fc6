/*
 * Carries one expense in full detail, pairing display text such as the formatted price and the
 * localized type names with the raw ids and amount needed to edit it, plus an optional linked
 * customer.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpenseDto
{
    public string Id { get; set; }
    public DateTime Date { get; set; }
    public string? DocNumber { get; set; }
    public string? ExpensesType { get; set; }
    public string? Description { get; set; }
    public string? Reason { get; set; }
    public string? PaymentType { get; set; }
    /// <summary>
    /// Display string made of the amount and currency text; the plain numeric value is kept in
    /// Ammount.
    /// </summary>
    public string Price { get; set; }
    public string? Annotation { get; set; }
    public bool CompanyPays { get; set; }
    public ExpensesCustomerDto? Customer { get; set; }
    public int KM { get; set; }
    public int KWh { get; set; }
    public string? FromTo { get; set; }
    public decimal Ammount { get; set; }             
    public string CurrencyId { get; set; }
    public string PaymentTypeId { get; set; }
    public string ExpensesTypeId { get; set; }
    /// <summary>
    /// Cast directly from the stored integer control value.
    /// </summary>
    public ExpensesControlStateType ControlState { get; set; }
    public string? ControlNote { get; set; }
    /// <summary>
    /// The query sets this to true when either of two reference ids on the record is non-empty.
    /// </summary>
    public bool Paid { get; set; }
}

public class ExpensesCustomerDto
{
    public string Id { get; set; }
    public string? Description { get; set; }
}
