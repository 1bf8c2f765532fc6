/*
 * Enum of app sync data creation types, whose only member is explicitly numbered 1.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums
{
    public enum AppSyncDataCreateType
    {
        RxPlusSM = 1
    }
}
