/*
 * Result of delivery note post and patch requests: identifiers, the number, and an optional
 * warning.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteResponse
{
    public string DeliveryNoteId { get; set; }

    public string DocumentId { get; set; }

    public string DeliveryNoteNumber { get; set; }
    public string? Warning { get; set; }
}
