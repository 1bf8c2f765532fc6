/*
 * MediatR request naming a purchase order by Id; its handler answers with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

public class PurchaseOrderDeleteCommand : IRequest<bool>
{
  public string Id { get; set; }
}
