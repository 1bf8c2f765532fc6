namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of a packing list; the stored codes are passed through as numbers.
/// </summary>
public enum PackingListType
{
}
