namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How a part list reserves its parts; the stored codes are passed through as numbers.
/// </summary>
public enum PartListReservationType
{
}
