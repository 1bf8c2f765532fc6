/*
 * Planning time kinds: None (zero, the unset default), Activity and TravelTime.
 */
namespace CYNOVIK.RxPlusService.BL.Common.Enums;

public enum SMPlanningTimeType
{
    None = 0,
    Activity = 1,
    TravelTime = 2
}
