namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Mod. 770 Enasarco kind of a supplier; the stored codes are passed through as numbers.
/// </summary>
public enum Enasarcotype
{
}
