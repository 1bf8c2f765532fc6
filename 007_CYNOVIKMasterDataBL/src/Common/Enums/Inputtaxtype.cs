namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Mod. 770 kind of input tax of a supplier (Lief770ArtVorsteuer); the stored codes are passed through
/// as numbers.
/// </summary>
public enum Inputtaxtype
{
}
