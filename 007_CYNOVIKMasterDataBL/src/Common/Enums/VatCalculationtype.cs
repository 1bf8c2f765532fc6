/*
 * VAT calculation kinds where None is zero, the value an unset field holds.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum VatCalculationtype
{
    None = 0,
    Normal = 1,
    EUAbroad = 2,
    TollAbroad = 3,
    HabitualExport = 4,
    Individual = 5
}
