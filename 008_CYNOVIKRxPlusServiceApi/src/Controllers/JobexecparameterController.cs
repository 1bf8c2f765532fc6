/*
 * Accepts an authorized POST with a JobexecparameterPostCommand, forwards it through MediatR and
 * returns the handler's string without checks or mapping.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class JobexecparameterController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Post Jobexecparameter
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPost]
    public async Task<string> Post(JobexecparameterPostCommand request)
    {
        // Nothing is caught here, so any exception from the handler reaches the caller.
        var id =
            await _Mediator.Send(request);

        return id;
    }
}
