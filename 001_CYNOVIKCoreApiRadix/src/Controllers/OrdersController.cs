/*
 * Exposes order endpoints over HTTP, where each action builds or receives a MediatR request and
 * returns whatever the single handler registered for that request type produces. Reads cover
 * counting, a compact list of IdCodeDescription items, full order DTOs filtered by query string,
 * and one order by id. Writes create, patch and delete orders and their movements. No state is
 * kept between calls: the mediator comes in through the constructor and is passed to the base
 * class, whose _Mediator field every action uses.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.Order;

using MediatR;

using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers
{
    public class OrdersController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
    {
        [HttpGet("count")]
        public async Task<long> Get([FromQuery] CoreOrderCountQuery request)
        {
            return await _Mediator.Send(request);
        }

        [HttpGet("list")]
        public async Task<List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>> Get([FromQuery] CoreOrderListQuery request)
        {
            return await _Mediator.Send(request);
        }

        [HttpGet]
        public async Task<List<CYNOVIK.MasterData.BL.Features.V1.Order.OrderDto>> Get([FromQuery] CoreOrderQuery request)
        {
            return await _Mediator.Send(request);
        }

        [HttpGet("id/{id}")]
        public async Task<CYNOVIK.MasterData.BL.Features.V1.Order.OrderDto?> Get([FromRoute] string id)
        {
            // Reuses the general filter query with only Id set, so this lookup goes through the
            // same handler and filtering as the plain GET.
            var req = new CoreOrderQuery() { Id = id };
            var list = await _Mediator.Send(req);
            // Takes the first match, or null when the handler returns an empty list; any further
            // matches are dropped.
            return list.FirstOrDefault();
        }

        [HttpPost]
        public async Task<CYNOVIK.MasterData.BL.Features.V1.Order.OrderResponse> Post(CYNOVIK.MasterData.BL.Features.V1.Order.OrderPostCommand request)
        {
            return await _Mediator.Send(request);
        }

        [HttpPatch]
        public async Task<CYNOVIK.MasterData.BL.Features.V1.Order.OrderResponse> Patch(CYNOVIK.MasterData.BL.Features.V1.Order.OrderPatchCommand request)
        {
            return await _Mediator.Send(request);
        }

        [HttpDelete]
        public async Task<bool> Delete(CYNOVIK.MasterData.BL.Features.V1.Order.OrderDeleteCommand request)
        {
            return await _Mediator.Send(request);
        }

        #region movements

        /// <summary>
        /// Shares the Delete name with the order delete above; the two are told apart by the
        /// movement route segment and by the command type bound from the request.
        /// </summary>
        [HttpDelete("movement")]
        public async Task<bool> Delete(CYNOVIK.MasterData.BL.Features.V1.Order.OrderMovementDeleteCommand request)
        {
            return await _Mediator.Send(request);
        }

        [HttpPost("movement")]
        public async Task<CYNOVIK.MasterData.BL.Features.V1.Order.OrderMovementResponse> Post(CYNOVIK.MasterData.BL.Features.V1.Order.OrderMovementPostCommand request)
        {
            return await _Mediator.Send(request);
        }

        [HttpPatch("movement")]
        public async Task<CYNOVIK.MasterData.BL.Features.V1.Order.OrderMovementResponse> Patch(CYNOVIK.MasterData.BL.Features.V1.Order.OrderMovementPatchCommand request)
        {
            return await _Mediator.Send(request);
        }

        #endregion movements
    }
}
