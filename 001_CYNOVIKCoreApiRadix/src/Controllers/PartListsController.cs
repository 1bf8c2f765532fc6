/*
 * Maps part-list HTTP endpoints onto MediatR requests, one request type per action. Reads bind
 * their filters from the query string, while writes on the list and on its detail rows return the
 * handler's string result or a success flag.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V0.PartList;

using MediatR;

using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class PartListsController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet]
    public async Task<List<PartListDto>> Get([FromQuery] PartListsQuery request)
        => await _Mediator.Send(request);

    [HttpGet("list")]
    public async Task<List<PartListListDto>> Get([FromQuery] SearchTextsListQuery request)
        => await _Mediator.Send(request);

    [HttpGet("id/{id}")]
    public async Task<PartListDto?> Get([FromRoute] string id)
        => (await _Mediator.Send(new PartListsQuery() { Id = id })).FirstOrDefault();

    [HttpGet("count")]
    public async Task<long> Count([FromQuery] PartListsCountQuery request)
        => await _Mediator.Send(request);

    [HttpPost]
    public async Task<string> Post(PartListPostCommand request)
        => await _Mediator.Send(request);

    /// <summary>
    /// Detail actions use their own command types under the detail route, so they reach handlers
    /// separate from the list-level post.
    /// </summary>
    [HttpPost("detail")]
    public async Task<string> PostDetail(PartListDetailPostCommand request)
        => await _Mediator.Send(request);

    [HttpPatch("detail")]
    public async Task<string> PatchDetail(PartListDetailPatchCommand request)
        => await _Mediator.Send(request);

    [HttpDelete("detail")]
    public async Task<bool> DeleteDetail(PartListDetailDeleteCommand request)
        => await _Mediator.Send(request);
}
