/*
 * Data shape for one expense type returned by ExpenseTypesQuery. It holds the type's key, text,
 * classification, suggested price and activity flags, and contains no logic.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses.Types;

public class ExpenseTypesDto
{
    public string Id { get; set; }

    public string Description { get; set; }
    
    public ExpensestypeType Type { get; set; }
    
    public ExpensesTypeOfAmount TypeOfAmount { get; set; }

    public decimal SuggestedPrice { get; set; }

    public bool InfoboxMandatory { get; set; }
    
    public bool Inactive { get; set; }

    public DateTime? Blocked { get; set; }
}
