namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// EU invoice kind of a document (Dokumente.TypEURechnung); None is no EU invoice.
/// </summary>
public enum InvoiceEUType
{
    None = 0
}
