/*
 * Serves suppliers through the authorized v1 route and, beneath a supplier id, that supplier's
 * contacts and shipping addresses. Reads use the Core supplier queries, while writes use the
 * master-data supplier commands. Every action only forwards its request to MediatR and returns the
 * result. The shipping-address route sends the same SupplierShippingAddressQuery used by
 * SupplierShippingAddressesController, filtered by supplier.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.Supplier;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Supplier;
using CYNOVIK.MasterData.BL.Features.V0.Contact;
using CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;
using CYNOVIK.MasterData.BL.Features.V1.Supplier;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class SuppliersController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet]
    public async Task<List<SupplierDto>> Get([FromQuery] CoreSupplierQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// An empty result from the filtered query becomes null, and only the first match is returned.
    /// </summary>
    [HttpGet("id/{id}")]
    public async Task<SupplierDto?> Get([FromRoute] string id)
    {
        var result = await _Mediator.Send(new CoreSupplierQuery { Id = id });

        return result.FirstOrDefault();
    }

    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> Get([FromQuery] CoreSupplierListQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpGet("count")]
    public async Task<long> Count([FromQuery] CoreSupplierCountQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPost]
    public async Task<string?> Post(SupplierPostCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPatch]
    public async Task<string?> Patch(SupplierPatchCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpDelete]
    public async Task<bool> Delete(SupplierDeleteCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// Filters ContactQuery by SupplierId only. An unknown id gives whatever the handler returns
    /// for no matches, not an error from this action.
    /// </summary>
    [HttpGet("id/{id}/contacts")]
    public async Task<List<ContactDto>> GetContacts([FromRoute] string id)
    {
        var result = await _Mediator.Send(new ContactQuery { SupplierId = id });

        return result;
    }

    [HttpGet("id/{id}/shippingAddresses")]
    public async Task<List<SupplierShippingAddressDto>> GetShippingAddresses([FromRoute] string id)
    {
        var result = await _Mediator.Send(new SupplierShippingAddressQuery { SupplierId = id });

        return result;
    }
}
