/*
 * Routes promotion requests through MediatR. Searches, counts and id lookups return promotion
 * data, and create, patch and delete pass their commands straight to the handlers. A nested route
 * lists the prices tied to one promotion.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V0.Article.Promotion;
using CYNOVIK.MasterData.BL.Features.V0.Price;

using MediatR;

using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class PromotionsController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet]
    public async Task<List<PromotionDto>> Get([FromQuery] PromotionsQuery request)
        => await _Mediator.Send(request);

    [HttpGet("list")]
    public async Task<List<PromotionListDto>> Get([FromQuery] SearchTextsListQuery request)
        => await _Mediator.Send(request);

    [HttpGet("id/{id}")]
    public async Task<PromotionDto?> Get([FromRoute] string id)
        => (await _Mediator.Send(new PromotionsQuery() { Id = id })).FirstOrDefault();

    [HttpGet("count")]
    public async Task<long> Count([FromQuery] PromotionsCountQuery request)
        => await _Mediator.Send(request);

    [HttpPost]
    public async Task<string> Post(PromotionPostCommand request)
        => await _Mediator.Send(request);

    [HttpPatch]
    public async Task<string> Patch(PromotionPatchCommand request)
        => await _Mediator.Send(request);

    [HttpDelete]
    public async Task<bool> Delete(PromotionDeleteCommand request)
        => await _Mediator.Send(request);

    [HttpGet("id/{id}/prices")]
    public async Task<List<PriceDto>> GetPrices([FromRoute] string id)
        => await _Mediator.Send(new PriceQuery() { PromotionId = id });
}
