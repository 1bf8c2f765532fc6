/*
 * Activity type codes; None, value zero, is what an unset field of this enum holds.
 */
namespace CYNOVIK.RxPlusService.BL.Common.Enums;

public enum SMActitityType
{
    None = 0,
    InPlanning = 1
}
