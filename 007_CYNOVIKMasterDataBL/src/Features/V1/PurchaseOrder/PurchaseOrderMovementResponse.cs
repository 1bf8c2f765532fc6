namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

/// <summary>
/// Returned by both post and patch. Warning carries any warning, alongside the line's Id.
/// </summary>
public class PurchaseOrderMovementResponse
{
    /// <summary>
    /// Id pozicije narudžbenice
    /// </summary>
    public string PurchaseOrderMovementId { get; set; }
    /// <summary>
    /// Upozorenje
    /// </summary>
    public string Warning { get; set; }
}
