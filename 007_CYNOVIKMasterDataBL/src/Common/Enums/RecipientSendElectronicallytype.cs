namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Recipient of electronically sent invoices of a customer (Kunden.EVAn); the stored codes are passed
/// through as numbers.
/// </summary>
public enum RecipientSendElectronicallytype
{
}
