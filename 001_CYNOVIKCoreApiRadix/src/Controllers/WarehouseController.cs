/*
 * Exposes a single authorized GET at deposits, which binds DepositQuery from the query string and
 * returns the handler's DepositDto list unchanged.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class WarehouseController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet("deposits")]
    public async Task<List<DepositDto>> Get([FromQuery] DepositQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }
}
