/*
 * Authorized endpoints for serial numbers and their counters, details, contracts, tickets and
 * new-number generation. Every action binds its request, sends it through MediatR and returns the
 * handler's result unchanged, so behaviour and validation sit in the handlers. The many Get and
 * Post overloads are separated by HTTP verb attributes and route templates rather than by method
 * name, and no state is shared between them.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;
using CYNOVIK.RxPlusService.BL.Feature.SerialNumber;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class SerialnumberController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Get Serialnumber
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet]
    public async Task<List<SerialnumberDto>> Get([FromQuery] SMSerialNumberQuery request)
    {
        // The query is SMSerialNumberQuery while results come back as SerialnumberDto; the query's
        // response type fixes the list element type.
        var serialnumber =
            await _Mediator.Send(request);
        return serialnumber;
    }

    [HttpPost]
    public async Task<string> Post(SerialnumberPostCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Although named Post, this overload is bound to PATCH by its attribute, so it receives
    /// SerialnumberPatchCommand requests.
    /// </summary>
    [HttpPatch]
    public async Task<string> Post(SerialnumberPatchCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Get Serialnumber Counter
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("counter")]
    public async Task<List<SerialnumberCounterDto>> Get([FromQuery] SerialnumberCounterQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Patch Serialnumber Counter
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPatch("counter")]
    public async Task<bool> Patch(SerialnumberCounterPatchCommand request)
    {
        // A counter patch reports success as a bool instead of returning an id like the serial
        // number writes.
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Get Serialnumber Details
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("details")]
    public async Task<List<SerialnumberDetailDto>> Get([FromQuery] SerialnumberDetailQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Get Serialnumber ServicemanagementContracts
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("contracts")]
    public async Task<List<ServicemanagementContractDto>> Get([FromQuery] ServicemanagementContractQuery request)
    {
        // Contracts are read with the MasterData ServicemanagementContractQuery, bound from the
        // query string like the other reads.
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Get Serialnumber Tickets
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("tickets")]
    public async Task<List<SerialnumberTicketDto>> Get([FromQuery] SerialnumberTicketQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Get new Serialnumber
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("number")]
    public async Task<string> Get([FromQuery] SerialnumberNewNumberQuery request)
    {
        // The new number comes back as a bare string produced by the handler; this controller
        // neither stores nor keeps it.
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }
}
