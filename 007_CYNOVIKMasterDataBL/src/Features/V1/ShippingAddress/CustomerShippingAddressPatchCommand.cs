/*
 * Adds only Id to every inherited address field, so the MediatR response stays string.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;


public class CustomerShippingAddressPatchCommand : ShippingAddressPostCommand
{
    public string Id { get; set; }
}
