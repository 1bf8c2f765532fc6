namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Usage of a part list; the stored codes are passed through as numbers.
/// </summary>
public enum PartListUsageType
{
}
