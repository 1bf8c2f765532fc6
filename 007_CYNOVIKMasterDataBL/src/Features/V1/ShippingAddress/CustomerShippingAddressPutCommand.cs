/*
 * Same shape as the customer patch command: the inherited address fields plus Id, with a string
 * response.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;

public class CustomerShippingAddressPutCommand : ShippingAddressPostCommand
{
  public string Id { get; set; }
}
