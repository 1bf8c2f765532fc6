namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of a stock movement booked through stock accounting.
/// </summary>
public enum StockMovementType
{
    Correction = 1,
    ForcedShelvePlacing = 2
}
