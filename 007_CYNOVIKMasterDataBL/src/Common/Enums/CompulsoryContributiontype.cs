namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Mod. 770 compulsory pension fund of a supplier (Lief770CAPPensionsKasse); the stored codes are
/// passed through as numbers.
/// </summary>
public enum CompulsoryContributiontype
{
}
