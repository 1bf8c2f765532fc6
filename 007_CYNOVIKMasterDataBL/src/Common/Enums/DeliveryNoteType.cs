namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Document kind of a delivery note; the stored codes are passed through as numbers.
/// </summary>
public enum DeliveryNoteType
{
}
