namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Mod. 770 kind of collaboration of a supplier (Lief770ArtMitarbeit); None means no Mod. 770 data.
/// </summary>
public enum Collaborationtype
{
    None = 0
}
