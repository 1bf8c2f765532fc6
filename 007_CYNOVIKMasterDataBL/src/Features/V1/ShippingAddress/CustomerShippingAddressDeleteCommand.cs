/*
 * MediatR request naming one customer shipping address by Id, answered with bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;

public class CustomerShippingAddressDeleteCommand : IRequest<bool>
{
  public string Id { get; set; }
}
