/*
 * Tip kinds where None is zero, the value an unset field holds.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum TipType
{
    None = 0,
    Customer = 1,
    CustomerShippingAddress = 2,
    Document = 3,
    Article = 4
}
