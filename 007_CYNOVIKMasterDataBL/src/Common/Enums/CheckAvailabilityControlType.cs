namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Whether a stock booking checks availability. Automatic (the default) follows the article's own
/// setting; Yes always checks.
/// </summary>
public enum CheckAvailabilityControlType
{
    Automatic = 0,
    Yes = 1
}
