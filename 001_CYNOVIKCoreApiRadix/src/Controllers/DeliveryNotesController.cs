using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;
using mr = MediatR;
using Microsoft.AspNetCore.Mvc;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.Core.Api.Radix.Controllers;

/// <summary>
/// controller for DeliveryNotes
/// endpoint: /DeliveryNotes
/// Authorized endpoint only (you have to acquire a token)
/// </summary>
public class DeliveryNotesController(mr.IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    /// <summary>
    /// get DeliveryNote count by <see cref="DeliveryNoteCountQuery"/> (query)
    /// </summary>
    [HttpGet("count")]
    public async Task<long> Get([FromQuery] DeliveryNoteCountQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get DeliveryNote IdCodeDescription List by <see cref="DeliveryNoteListQuery"/> (query)
    /// </summary>
    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> Get([FromQuery] DeliveryNoteListQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get DeliveryNotes by <see cref="DeliveryNoteQuery"/> (query)
    /// </summary>
    [HttpGet]
    public async Task<List<DeliveryNoteDto>> Get([FromQuery] DeliveryNoteQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get DeliveryNote by id
    /// </summary>
    /// <param name="id">id of DeliveryNote</param>
    [HttpGet("id/{id}")]
    public async Task<DeliveryNoteDto> Get([FromRoute] string id) => (await _Mediator.Send(new DeliveryNoteQuery() { Id = id })).FirstOrDefault();

    /// <summary>
    /// post DeliveryNote by <see cref="DeliveryNotePostCommand"/> (body)
    /// </summary>
    [HttpPost]
    public async Task<DeliveryNoteResponse> Post(DeliveryNotePostCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// patch DeliveryNote by <see cref="DeliveryNotePatchCommand"/> (body)
    /// </summary>
    [HttpPatch]
    public async Task<DeliveryNoteResponse> Patch(DeliveryNotePatchCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// delete DeliveryNote by <see cref="DeliveryNoteDeleteCommand"/> (body)
    /// </summary>
    [HttpDelete]
    public async Task<bool> Delete(DeliveryNoteDeleteCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// delete DeliveryNoteMovement by <see cref="DeliveryNoteMovementDeleteCommand"/> (body)
    /// </summary>
    [HttpDelete("movement")]
    public async Task<bool> Delete(DeliveryNoteMovementDeleteCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// post DeliveryNoteMovement by <see cref="DeliveryNoteMovementPostCommand"/> (body)
    /// </summary>
    [HttpPost("movement")]
    public async Task<DeliveryNoteMovementResponse> Post(DeliveryNoteMovementPostCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// patch DeliveryNoteMovement by <see cref="DeliveryNoteMovementPatchCommand"/> (body)
    /// </summary>
    [HttpPatch("movement")]
    public async Task<DeliveryNoteMovementResponse> Patch(DeliveryNoteMovementPatchCommand request) => await _Mediator.Send(request);
}
