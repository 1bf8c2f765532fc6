namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Credit (Fido) control of a customer (Kunden.FidoKontrolle); the stored codes are passed through as
/// numbers.
/// </summary>
public enum FidoCheckType
{
}
