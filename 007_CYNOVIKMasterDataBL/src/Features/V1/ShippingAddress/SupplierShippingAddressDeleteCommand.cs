/*
 * MediatR request naming one supplier shipping address by Id, answered with bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;

public class SupplierShippingAddressDeleteCommand : IRequest<bool>
{
  public string Id { get; set; }
}
