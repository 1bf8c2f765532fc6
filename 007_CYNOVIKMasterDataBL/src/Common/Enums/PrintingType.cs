namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How a packing list is printed; the codes are passed through as numbers.
/// </summary>
public enum PrintingType
{
}
