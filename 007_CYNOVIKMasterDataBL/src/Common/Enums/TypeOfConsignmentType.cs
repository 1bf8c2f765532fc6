/*
 * Consignment kinds where None is zero, the value an unset field holds.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum TypeOfConsignmentType
{
    None = 0,
    Default = 1,
    QuantityOriented = 2
}
