/*
 * Serves price endpoints by turning each route into a MediatR query or command and returning the
 * handler's result unchanged. Reads share one filter query. The id, customer, supplier and article
 * routes each fill a single field of it and leave the rest at their defaults. The plain GET binds
 * the whole query from the query string.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.Price;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Price;

using MediatR;

using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

public class PricesController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    [HttpGet]
    public async Task<List<PriceDto>> Get([FromQuery] CorePriceQuery request)
        => await _Mediator.Send(request);

    [HttpGet("id/{id}")]
    public async Task<PriceDto?> GetPrice([FromRoute] string id)
        => (await _Mediator.Send(new CorePriceQuery() { Id = id })).FirstOrDefault();

    [HttpGet("customerId/{customerId}")]
    public async Task<List<PriceDto>> GetPricesCustomer([FromRoute] string customerId)
        => await _Mediator.Send(new CorePriceQuery() { CustomerId = customerId });

    [HttpGet("supplierId/{supplierId}")]
    public async Task<List<PriceDto>> GetPricesSupplier([FromRoute] string supplierId)
        => await _Mediator.Send(new CorePriceQuery() { SupplierId = supplierId });

    [HttpGet("articleId/{articleId}")]
    public async Task<List<PriceDto>> GetPricesArticle([FromRoute] string articleId)
        => await _Mediator.Send(new CorePriceQuery() { ArtId = articleId });

    [HttpGet("count")]
    public async Task<long> Count([FromQuery] CorePriceCountQuery request)
        => await _Mediator.Send(request);

    /// <summary>
    /// Returns IdCodeDecimal items from its own list query rather than full PriceDto objects.
    /// </summary>
    [HttpGet("list")]
    public async Task<List<IdCodeDecimal>> Get([FromQuery] CorePriceListQuery request)
        => await _Mediator.Send(request);

    /// <summary>
    /// Create and update return the handler's string result, while delete returns a flag.
    /// </summary>
    [HttpPost]
    public async Task<string> Post(PricePostCommand request)
        => await _Mediator.Send(request);

    [HttpPatch]
    public async Task<string> Patch(PricePatchCommand request)
        => await _Mediator.Send(request);

    [HttpDelete]
    public async Task<bool> Delete(PriceDeleteCommand request)
        => await _Mediator.Send(request);
}
