using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Features.V1.Employee.Time;
using CYNOVIK.RxPlusService.BL.Feature.Employee;
using CYNOVIK.RxPlusService.BL.Features.Employee;
using CYNOVIK.System.BL.Features.Graphic;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

/// <summary>
/// Every action requires an authenticated caller. Most actions forward their bound request to
/// MediatR and return the handler result unchanged.
/// </summary>
[Authorize]
public class EmployeeController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Get SMEmployee
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet]
    public async Task<List<SMEmployeeDto>> Get([FromQuery] SMEmployeeQuery request)
    {
        var employees =
            await _Mediator.Send(request);
        return employees;
    }


    /// <summary>
    /// Get SMEmployee Grafic
    /// </summary>
    /// <param name="employeeId"></param>
    /// <returns></returns>
    [HttpGet("grafic")]
    [ResponseCache(Duration = 60)] //60 Seconds
    public async Task<ActionResult> Get([FromQuery] string employeeId)
    {
        var graphicId =
            await _Mediator.Send(new SMEmployeeGraficQuery {EmployeeId = employeeId});

        // A blank graphic id means the employee has no photo, so the graphic lookup is skipped and
        // 204 No Content is returned.
        if (!string.IsNullOrWhiteSpace(graphicId))
        {
            var statusBitArray = await _Mediator.Send(new GraphicQuery {Id = graphicId});
            // A null result from the graphic query also ends in 204, never in an empty file.
            if (statusBitArray != default)
            {
                // The bytes are always sent as JPEG, whatever format was stored.
                return File(statusBitArray, "image/jpeg");
            }
        }


        return NoContent();
    }


    /// <summary>
    /// Get Teams from query
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("teams")]
    public async Task<List<TeamDto>> Get([FromQuery] TeamQuery request)
    {
        var teams =
            await _Mediator.Send(request);
        return teams;
    }

    /// <summary>
    /// Get TravelTimeMin of an Employee
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("traveltime")]
    public async Task<TravelTimeDto> Get([FromQuery] TravelTimeQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);
        return queryReturn;
    }

    /// <summary>
    /// Post TravelTimeMin of an Employee
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPost("traveltime")]
    public async Task<string> Post(TravelTimePostCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Patch TravelTimeMin of an Employee
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPatch("traveltime")]
    public async Task<string> Patch(TravelTimePatchCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Get Employee Planning Time
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("planningtime")]
    public async Task<List<SMPlanningTimeDto>> Get([FromQuery] SMPlanningTimeQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);
        return queryReturn;
    }

    /// <summary>
    /// Post Employee Planning Time
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    [HttpPost("planningtime")]
    public async Task<PlanningTimeDto> Post(SMPlanningTimePostCommand command)
    {
        var id =
            await _Mediator.Send(command);

        return id;
    }

    /// <summary>
    /// Patch Employee Planning Time
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    [HttpPatch("planningtime")]
    public async Task<PlanningTimeDto> Patch(SMPlanningTimePatchCommand command)
    {
        var id =
            await _Mediator.Send(command);

        return id;
    }

    /// <summary>
    /// Delete Employee Planning Time
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    [HttpDelete("planningtime")]
    public async Task<bool> Delete(SMPlanningTimeDeleteCommand command)
    {
        var id =
            await _Mediator.Send(command);

        return id;
    }
}
