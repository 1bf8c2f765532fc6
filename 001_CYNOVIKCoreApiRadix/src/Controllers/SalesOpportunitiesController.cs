/*
 * Serves sales opportunities through the authorized v1 route: a count, an id/description list, a
 * filtered query, a single lookup, and create, update and delete. Each action is passed straight
 * to MediatR, and the handler's result is returned as is.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.SalesOpportunities;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class SalesOpportunitiesController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet("count")]
    public async Task<long> Get([FromQuery] SalesOpportunitiesCountQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> Get([FromQuery] SalesOpportunitiesListQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// Query-string parameters bind into SalesOpportunitiesQuery, which also carries the Id used by
    /// the single lookup below.
    /// </summary>
    [HttpGet]
    public async Task<List<SalesOpportunityDto>> Get([FromQuery] SalesOpportunitiesQuery request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// Builds a SalesOpportunitiesQuery with only the route id, so the lookup goes through the same
    /// handler as the filtered GET. When nothing matches, the action returns null.
    /// </summary>
    [HttpGet("id/{id}")]
    public async Task<SalesOpportunityDto?> Get([FromRoute] string id)
    {
        var result = await _Mediator.Send(new SalesOpportunitiesQuery { Id = id });
        
        return result.FirstOrDefault();
    }

    [HttpPost]
    public async Task<SalesOpportunityResponse> Post(SalesOpportunityPostCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    [HttpPatch]
    public async Task<SalesOpportunityResponse> Patch(SalesOpportunityPatchCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }

    /// <summary>
    /// Returns the handler's bool directly, without mapping it to a status code.
    /// </summary>
    [HttpDelete]
    public async Task<bool> Delete(SalesOpportunityDeleteCommand request)
    {
        var result = await _Mediator.Send(request);

        return result;
    }
}
