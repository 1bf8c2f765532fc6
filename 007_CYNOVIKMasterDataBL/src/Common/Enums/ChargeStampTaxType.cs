namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// How stamp duty is charged to a customer; the stored codes are passed through as numbers.
/// </summary>
public enum ChargeStampTaxType
{
}
