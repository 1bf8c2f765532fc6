namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// SalesAndPurchasing equals Sales | Purchasing numerically (1 | 2 = 3), although the enum is not
/// marked with Flags.
/// </summary>
public enum UnitType
{
    None = 0,
    Sales = 1,
    Purchasing = 2,
    SalesAndPurchasing = 3
}
