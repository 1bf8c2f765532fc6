namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Kind of an activity type (AktivitaetenArten.EingabeArt). None when the activity has no type;
/// TextOnly marks a type whose activities hold text only.
/// </summary>
public enum ActivityType
{
    None = 0,
    TextOnly = 1
}
