namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Gender of a person (Geschlecht); None is unset.
/// </summary>
public enum Gendertype
{
    None = 0
}
