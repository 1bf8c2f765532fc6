namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Price unit calculation of a purchase order movement (Bewpreismass); the stored codes are passed
/// through as numbers.
/// </summary>
public enum PriceCalculationType
{
}
