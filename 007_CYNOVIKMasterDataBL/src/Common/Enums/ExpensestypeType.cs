namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of an expense type (Typ); the stored codes are passed through as numbers.
/// </summary>
public enum ExpensestypeType
{
}
