/*
 * Device states where None is zero, followed by Enable and Inactive as one and two.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

public enum DeviceState
{
    None = 0,
    Enable = 1,
    Inactive = 2,
}
