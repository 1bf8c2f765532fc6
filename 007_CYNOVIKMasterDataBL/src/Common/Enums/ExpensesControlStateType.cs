namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Control state of an expense (Kontrolle); the stored codes are passed through as numbers.
/// </summary>
public enum ExpensesControlStateType
{
}
