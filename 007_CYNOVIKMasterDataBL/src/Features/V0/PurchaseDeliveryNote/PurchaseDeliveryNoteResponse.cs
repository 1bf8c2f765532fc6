/*
 * Result of posting a purchase delivery note: its ids and number, plus an optional warning text.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseDeliveryNote;

public class PurchaseDeliveryNoteResponse
{
    public string? PurchaseDeliveryNoteId { get; set; }
    public string? DocumentId { get; set; }
    public string? PurchaseDeliveryNoteNumber { get; set; }
    public string? Warning { get; set; }
}
