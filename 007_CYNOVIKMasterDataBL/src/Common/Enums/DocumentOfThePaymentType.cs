namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Document a payment type belongs to (Zahlungsarten.Dokument); the stored codes are passed through
/// as numbers.
/// </summary>
public enum DocumentOfThePaymentType
{
}
