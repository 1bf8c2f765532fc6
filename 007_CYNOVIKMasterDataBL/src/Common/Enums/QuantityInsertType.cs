namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How a quantity is proposed when booking (MEVorschlag, Mengeneingabe); the stored codes are passed
/// through as numbers.
/// </summary>
public enum QuantityInsertType
{
}
