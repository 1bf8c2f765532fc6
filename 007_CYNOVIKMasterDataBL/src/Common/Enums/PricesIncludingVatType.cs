namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Whether a customer's prices include VAT; the stored codes are passed through as numbers.
/// </summary>
public enum PricesIncludingVatType
{
}
