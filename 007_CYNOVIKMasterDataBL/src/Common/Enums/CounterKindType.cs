namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of a serial-number counter; the stored codes are passed through as numbers.
/// </summary>
public enum CounterKindType
{
}
