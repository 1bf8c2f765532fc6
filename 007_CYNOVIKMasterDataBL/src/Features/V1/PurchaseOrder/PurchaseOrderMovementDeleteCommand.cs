using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

/// <summary>
/// MediatR request that removes one purchase order line by its Id and answers with a bool.
/// </summary>
public class PurchaseOrderMovementDeleteCommand : IRequest<bool>
{
    /// <summary>
    /// Id pozicije narudžbenice
    /// </summary>
    public string Id { get; set; }
}
