/*
 * Authorized endpoints for quality control records, each binding a request, sending it through
 * MediatR and returning the handler's result directly. Reads and creation use activity-specific
 * query and command types, plus a separate ticketarticle GET for ticket articles, while PATCH and
 * DELETE use the general QualityControl commands. No state is kept between calls and the
 * controller adds no validation, so every rule lives in the handlers.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.QualityControl;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.RxPlusService.BL.Features.Activity;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class QualityControlController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Get SMActivityQualityControl
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet]
    public async Task<List<SMActivityQualityControlDto>> Get([FromQuery] SMActivityQualityControlQuery request)
    {
        var sMActivityQualityControl =
            await _Mediator.Send(request);
        return sMActivityQualityControl;
    }

    /// <summary>
    /// Get SMTicketArticleQualityControl
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("ticketarticle")]
    public async Task<List<SMTicketArticleQualityControlDto>> Get([FromQuery] SMTicketArticleQualityControlQuery request)
    {
        // The overloaded Get methods are told apart by route template, so this one answers only
        // under ticketarticle.
        var sMActivityQualityControl =
            await _Mediator.Send(request);

        return sMActivityQualityControl;
    }

    /// <summary>
    /// Post SMActivityQualityControl
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPost]
    public async Task<string> Post(SMActivityQualityControlPostCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Patch QualityControl
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPatch]
    public async Task<string> Patch(QualityControlPatchCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Delete QualityControl
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpDelete]
    public async Task<bool> Delete(QualityControlDeleteCommand request)
    {
        // The handler's bool becomes the response body as is; no status code is chosen from it.
        var id =
            await _Mediator.Send(request);

        return id;
    }
}
