namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Explosion kind of a part list; the stored codes are passed through as numbers.
/// </summary>
public enum PartListExplosionType
{
}
