namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of the proposed amount of an expense type; the stored codes are passed through as numbers.
/// </summary>
public enum ExpensesTypeOfAmount
{
}
