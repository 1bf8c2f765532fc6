/*
 * Exposes ticket operations as HTTP endpoints that forward their bound request object to MediatR
 * and return the handler's result unchanged. The controller keeps no state of its own; its only
 * dependency is the mediator given to the base class, and all filtering, validation and
 * persistence happen in the handlers. Sub-resources such as register, states, priorities,
 * activity, articles, reports and purchase orders sit on separate route templates, so the several
 * Get and Post overloads never compete for one path and verb.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;
using CYNOVIK.MasterData.BL.Features.V0.Ticket;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.RxPlusService.BL.Features.Ticket;

using MediatR;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

/// <summary>
/// Every action below requires an authenticated caller, since none opts out with AllowAnonymous.
/// </summary>
[Authorize]
public class TicketController : ControllerImBase
{
    #region Constructors

    /// <summary>
    /// The mediator is the only dependency; the actions reach their handlers through the inherited
    /// _Mediator.
    /// </summary>
    public TicketController( IMediator mediator ) : base(mediator)
    {
    }

    #endregion

    /// <summary>
    /// This untemplated GET returns the ticket list, with filters bound from the query string into
    /// SMTicketlistQuery.
    /// </summary>
    [HttpGet]
    public async Task<List<SMTicketlistDto>> Get([FromQuery] SMTicketlistQuery request)
    {
        // The handler's result is returned as is, and any exception it throws passes on to the
        // framework pipeline.
        var response = await _Mediator.Send(request);
        return response;
    }

    [HttpPost]
    public async Task<TicketResult> Post(SMTicketPostCommand command)
    {
        var commandResponse = await _Mediator.Send(command);
        return commandResponse;
    }

    /// <summary>
    /// Answers HTTP PATCH despite being named Put, because the attribute, not the method name, sets
    /// the verb.
    /// </summary>
    [HttpPatch]
    public async Task<bool> Put(TicketPatchCommand command)
    {
        var response = await _Mediator.Send(command);

        return response;
    }

    [HttpGet( "register" )]
    public async Task<List<SMTicketRegisterDto>> Get( [FromQuery] SMTicketRegisterQuery request )
    {
        List<SMTicketRegisterDto> response = await _Mediator.Send( request );

        return response;
    }

    [HttpGet( "states" )]
    public async Task<List<SMTicketStateDto>> Get( [FromQuery] SMTicketStateQuery request )
    {
        List<SMTicketStateDto> response = await _Mediator.Send( request );

        return response;
    }

    [HttpGet( "priorities" )]
    public async Task<List<SMTicketPriorityDto>> Get( [FromQuery] SMTicketPriorityQuery request )
    {
        List<SMTicketPriorityDto> response = await _Mediator.Send( request );

        return response;
    }

    [HttpGet( "activity" )]
    public async Task<List<SMTicketActivityDto>> Get( [FromQuery] SMTicketActivityQuery request )
    {
        List<SMTicketActivityDto> response = await _Mediator.Send( request );

        return response;
    }

    [HttpGet( "article" )]
    public async Task<List<SMTicketArticleDto>> Get( [FromQuery] SMTicketArticlesQuery request )
    {
        List<SMTicketArticleDto> response = await _Mediator.Send( request );

        return response;
    }

    /// <summary>
    /// The article template maps GET, POST, PATCH and DELETE to one path, so the HTTP verb alone
    /// picks the action.
    /// </summary>
    [HttpPost( "article" )]
    public async Task<string> Post( SMTicketArticlePostCommand command )
    {
        var commandResponse = await _Mediator.Send(command);
        return commandResponse;
    }

    [HttpPatch( "article" )]
    public async Task<bool> Put( SMTicketArticlePatchCommand command )
    {
        var commandResponse = await _Mediator.Send(command);
        return commandResponse;
    }

    [HttpDelete( "article" )]
    public async Task<bool> Delete( TicketArticleDeleteCommand command )
    {
        var commandResponse = await _Mediator.Send(command);
        return commandResponse;
    }

    [HttpGet( "reports" )]
    public async Task<List<SMTicketReportDto>> Get([FromQuery]  SMTicketReportQuery request)
    {
        var response = await _Mediator.Send(request);

        return response;
    }

    [HttpPost( "sendinfo" )]
    public async Task<string> Post( TicketSendInfoPostCommand command )
    {
        var commandResponse = await _Mediator.Send(command);
        return commandResponse;
    }
    
    [HttpPost( "purchaseorder" )]
    public async Task<PurchaseOrderPostResponse> Post( SMTicketPurchaseOrderPostCommand command )
    {
        var commandResponse = await _Mediator.Send(command);
        return commandResponse;
    }

    [HttpGet( "purchaseorder" )]
    public async Task<List<SMTicketPurchaseOrderDto>> Get( [FromQuery] SMTicketPurchaseOrderQuery request )
    {
        var response = await _Mediator.Send(request);

        return response;
    }
}
