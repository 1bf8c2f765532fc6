namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// SalesPurchasing equals Sales | Purchasing numerically (1 | 2 = 3), although the enum is not
/// marked with Flags.
/// </summary>
public enum MeasurementUnittype
{
    None = 0,
    Sales = 1,
    Purchasing = 2,
    SalesPurchasing = 3
}
