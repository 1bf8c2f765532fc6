using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.Offer;
using CYNOVIK.MasterData.BL.Features.V1.Offer;
using mr = MediatR;
using Microsoft.AspNetCore.Mvc;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.Core.Api.Radix.Controllers;

/// <summary>
/// controller for Offers
/// endpoint: /Offers
/// Authorized endpoint only (you have to acquire a token)
/// </summary>
public class OffersController(mr.IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    /// <summary>
    /// get Offer count by <see cref="CoreOfferCountQuery"/> (query)
    /// </summary>
    [HttpGet("count")]
    public async Task<long> Get([FromQuery] CoreOfferCountQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get Offer IdCodeDescription List by <see cref="CoreOfferListQuery"/> (query)
    /// </summary>
    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> Get([FromQuery] CoreOfferListQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get Offers by <see cref="CoreOfferQuery"/> (query)
    /// </summary>
    [HttpGet]
    public async Task<List<OfferDto>> Get([FromQuery] CoreOfferQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get Offer by id
    /// </summary>
    /// <param name="id">id of Offer</param>
    [HttpGet("id/{id}")]
    public async Task<OfferDto> Get([FromRoute] string id) => (await _Mediator.Send(new CoreOfferQuery() { Id = id })).FirstOrDefault();

    /// <summary>
    /// post Offer by <see cref="OfferPostCommand"/> (body)
    /// </summary>
    [HttpPost]
    public async Task<OfferResponse> Post(OfferPostCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// patch Offer by <see cref="OfferPatchCommand"/> (body)
    /// </summary>
    [HttpPatch]
    public async Task<OfferResponse> Patch(OfferPatchCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// delete Offer by <see cref="OfferDeleteCommand"/> (body)
    /// </summary>
    [HttpDelete]
    public async Task<bool> Delete(OfferDeleteCommand request) => await _Mediator.Send(request);
}
