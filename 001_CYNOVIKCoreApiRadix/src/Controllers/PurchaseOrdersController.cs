/*
 * Exposes purchase orders and their movements through the authorized v1 route. Every action
 * forwards its bound request object to MediatR and returns the handler's result unchanged. No
 * state is held here, and filtering, validation and persistence are left to the handlers the
 * mediator dispatches to. Several actions share the name Get or Post, so they are told apart only
 * by their HTTP verb and route template.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.PurchaseOrder;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class PurchaseOrdersController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet("count")]
    public async Task<long> Get([FromQuery] CorePurchaseOrderCountQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> Get([FromQuery] CorePurchaseOrderListQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpGet]
    public async Task<List<PurchaseOrderDto>> Get([FromQuery] CorePurchaseOrderQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// Reuses the filtered list query with only Id set. An empty result yields null, and if several
    /// orders match, only the first is returned.
    /// </summary>
    [HttpGet("id/{id}")]
    public async Task<PurchaseOrderDto?> Get([FromRoute] string id)
    {
        var result = await _Mediator.Send(new CorePurchaseOrderQuery { Id = id });
        
        return result.FirstOrDefault();
    }

    [HttpPost]
    public async Task<PurchaseOrderResponse> Post(PurchaseOrderPostCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPatch]
    public async Task<PurchaseOrderResponse> Patch(PurchaseOrderPatchCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpDelete]
    public async Task<bool> Delete(PurchaseOrderDeleteCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// Movement actions sit under the movement sub-route so they don't collide with the order-level
    /// DELETE, POST and PATCH.
    /// </summary>
    [HttpDelete("movement")]
    public async Task<bool> Delete(PurchaseOrderMovementDeleteCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPost("movement")]
    public async Task<PurchaseOrderMovementResponse> Post(PurchaseOrderMovementPostCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPatch("movement")]
    public async Task<PurchaseOrderMovementResponse> Patch(PurchaseOrderMovementPatchCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }
}
