using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

/// <summary>
/// Changes an existing line, found by Id. Only the shared base fields can be sent.
/// </summary>
public class PurchaseOrderMovementPatchCommand
    : PurchaseOrderMovementBaseCommand, IRequest<PurchaseOrderMovementResponse>
{
    /// <summary>
    /// Id pozicije za ažuriranje
    /// </summary>
    public string Id { get; set; }
}
