namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Sales document kind of a payment type (Zahlungsarten.VKDokTyp); the stored codes are passed
/// through as numbers.
/// </summary>
public enum SalesDocumentType
{
}
