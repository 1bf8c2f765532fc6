/*
 * Handles supplier shipping addresses under the authorized v1 route, forwarding lookups, counts,
 * lists, and create, update and delete commands to MediatR. Unlike the sibling controllers, its
 * count and list actions have distinct method names. Its create and update actions return a
 * nullable string from the handler rather than a response object.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class SupplierShippingAddressesController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet]
    public async Task<List<SupplierShippingAddressDto>> Get([FromQuery] SupplierShippingAddressQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// The single lookup builds the filtered query with only Id set. An empty list gives null, and
    /// any matches after the first are dropped.
    /// </summary>
    [HttpGet("id/{id}")]
    public async Task<SupplierShippingAddressDto?> Get([FromRoute] string id)
    {
        var result = await _Mediator.Send(new SupplierShippingAddressQuery { Id = id });

        return result.FirstOrDefault();
    }

    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> GetList([FromQuery] SupplierShippingAddressListQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpGet("count")]
    public async Task<long> GetCount([FromQuery] SupplierShippingAddressCountQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// The string comes straight from the handler and may be null; nothing here checks it.
    /// </summary>
    [HttpPost]
    public async Task<string?> Post(SupplierShippingAddressPostCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPatch]
    public async Task<string?> Patch(SupplierShippingAddressPatchCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpDelete]
    public async Task<bool> Delete(SupplierShippingAddressDeleteCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }
}
