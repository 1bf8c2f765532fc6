namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How a part list creates production orders; the stored codes are passed through as numbers.
/// </summary>
public enum PartListProductionOrdersType
{
}
