/*
 * Result of post and patch requests: the movement's Id plus a warning string.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

public class DeliveryNoteMovementResponse
{
    public string DeliveryNoteMovementId { get; set; }
    public string Warning { get; set; }
}
