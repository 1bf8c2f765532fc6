/*
 * Two authorized GET endpoints for synchronisation: the base route returns a SynchronisationDto
 * and the data route a SynchronisationDataDto, each from its own query bound from the query string
 * and sent through MediatR.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.RxPlusService.BL.Feature.Synchronisation;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class SynchronisationController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// GET
    /// Gets Synchronisation Data
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet]
    public async Task<SynchronisationDto> Get([FromQuery] SynchronisationQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Get
    /// Gets Data of Synchronisation
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("data")]
    public async Task<SynchronisationDataDto> Get([FromQuery] SynchronisationDataQuery request)
    {
        // Each query type reaches its own handler, so changing one route's result does not touch
        // the other.
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }
}
