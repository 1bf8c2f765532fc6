namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Goods discount of a document movement (WarenRabatt); None is no goods discount.
/// </summary>
public enum MaterialDiscountType
{
    None = 0
}
