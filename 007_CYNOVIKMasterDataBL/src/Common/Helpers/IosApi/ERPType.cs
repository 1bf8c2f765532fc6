/*
 * ERP kinds where None is zero, followed by Radix, Ergo and Other as one to three.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

public enum ERPType
{
    None = 0,
    Radix = 1,
    Ergo = 2,
    Other = 3,
}
