/*
 * Login kinds where Default is zero, so an unset value means Default.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

public enum LoginType
{
    Default = 0,
    AAD = 1
}
