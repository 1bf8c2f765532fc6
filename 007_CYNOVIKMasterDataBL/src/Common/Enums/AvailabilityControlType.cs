namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Availability control of an article (Artikel.KontrolleVerfuegbarkeit); the stored codes are
/// passed through as numbers.
/// </summary>
public enum AvailabilityControlType
{
}
