/*
 * Adds SupplierId to the inherited address fields, and the MediatR response stays string from the
 * base.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;

public class SupplierShippingAddressPostCommand : ShippingAddressPostCommand
{
    public string SupplierId { get; set; }
}
