/*
 * Routes activity requests to MediatR. Each action binds a query from the query string or a
 * command from the request, sends it through the base controller's _Mediator and returns the
 * handler's result. The requests cover activities, activity types and states, time entries, spare
 * parts with their prices and deposits, email data and sending info. The two using aliases make
 * ActivitySparePartDto and ActivitySparePartQuery resolve to the MasterData V0 types among the
 * several imported feature namespaces.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.Activity;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.RxPlusService.BL.Feature.Activity;
using CYNOVIK.RxPlusService.BL.Features.Activity;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ActivitySparePartDto = CYNOVIK.MasterData.BL.Features.V0.Activity.ActivitySparePartDto;
using ActivitySparePartQuery = CYNOVIK.MasterData.BL.Features.V0.Activity.ActivitySparePartQuery;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class ActivityController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Creating and patching an activity return a string from the handler. Allocation and the three
    /// time actions return only a bool.
    /// </summary>
    [HttpGet]
    public async Task<List<SMActivityDto>> Get([FromQuery] SMActivityQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpPost]
    public async Task<string> Post(SMActivityPostCommand command)
    {
        return await _Mediator.Send(command);
    }


    [HttpPatch]
    public async Task<string> Patch(SMActivityPatchCommand command)
    {
        return await _Mediator.Send(command);
    }


    /// <summary>
    /// This action uses the same Patch verb as the one above. The allocation template separates the
    /// two routes, and the plural command type covers several activities.
    /// </summary>
    [HttpPatch("allocation")]
    public async Task<bool> Patch(SMActivitiesAllocationPatchCommand command)
    {
        return await _Mediator.Send(command);
    }

    
    [HttpGet("activitytypes")]
    public async Task<List<SMActivityTypeDto>> Get([FromQuery] SMActivityTypesQuery request)
    {
        return await _Mediator.Send(request);
    }


    /// <summary>
    /// The time routes take one path, time, and are told apart only by verb: GET reads, POST adds,
    /// PATCH changes and DELETE removes.
    /// </summary>
    [HttpGet("time")]
    public async Task<List<ActivityTimeDto>> Get([FromQuery] SMActivityTimeQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpPost("time")]
    public async Task<bool> Post(SMActivityTimePostCommand command)
    {
        return await _Mediator.Send(command);
    }


    [HttpPatch("time")]
    public async Task<bool> Patch(SMActivityTimePatchCommand command)
    {
        return await _Mediator.Send(command);
    }


    [HttpDelete("time")]
    public async Task<bool> Delete(SMActivityTimeDeleteCommand command)
    {
        return await _Mediator.Send(command);
    }


    [HttpGet("sparepart")]
    public async Task<List<ActivitySparePartDto>> Get([FromQuery] ActivitySparePartQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("sparepartprice")]
    public async Task<decimal> Get([FromQuery] ActivitySparePartPriceQuery request)
    {
        return await _Mediator.Send(request);
    }


    /// <summary>
    /// The return type is written with the fully qualified DepositDto name because no using
    /// directive here imports the Deposit namespace.
    /// </summary>
    [HttpGet("sparepartdeposit")]
    public async Task<List<CYNOVIK.MasterData.BL.Features.V0.Deposit.DepositDto>> Get([FromQuery] SMSparePartDepositQuery request)
    {
        return await _Mediator.Send(request);
    }


    /// <summary>
    /// Posting and patching a spare part return a string, while deleting one returns a bool.
    /// </summary>
    [HttpPost("sparepart")]
    public async Task<string> Post(SMActivitySparePartPostCommand command)
    {
        return await _Mediator.Send(command);
    }


    [HttpPatch("sparepart")]
    public async Task<string> Patch(SMActivitySparePartPatchCommand command)
    {
        return await _Mediator.Send(command);
    }


    [HttpDelete("sparepart")]
    public async Task<bool> Delete(ActivitySparePartDeleteCommand command)
    {
        return await _Mediator.Send(command);
    }

    /// <summary>
    /// The emails route returns a single SMActivityEmailsDto rather than a list. The sendinfo route
    /// posts an ActivitySendInfoPostCommand and returns a bool.
    /// </summary>
    [HttpGet("emails")]
    public async Task<SMActivityEmailsDto> Get([FromQuery] SMActivityEmailsQuery request)
    {
        return await _Mediator.Send(request);
    }

    [HttpPost("sendinfo")]
    public async Task<bool> Post(ActivitySendInfoPostCommand command)
    {
        return await _Mediator.Send(command);
    }

    [HttpGet("states")]
    public async Task<List<SMActivityStateDto>> Get([FromQuery] SMActivityStateQuery request)
    {
        return await _Mediator.Send(request);
    }
}
