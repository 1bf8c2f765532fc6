using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;
using mr = MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

/// <summary>
/// controller for customer shippingAddresses
/// endpoint: /customershippingAddresses
/// Authorized endpoint only (you have to acquire a token)
/// </summary>
public class CustomerShippingAddressesController(mr.IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    /// <summary>
    /// get customer shippingAddresses by <see cref="CustomerShippingAddressQuery"/> (query)
    /// </summary>
    [HttpGet]
    public async Task<List<CustomerShippingAddressDto>> Get([FromQuery] CustomerShippingAddressQuery request) =>
      await _Mediator.Send(request);

    /// <summary>
    /// get customer shippingAddress by id
    /// </summary>
    /// <param name="id">id of customer shippingAddress</param>
    [HttpGet("id/{id}")]
    public async Task<CustomerShippingAddressDto?> Get([FromRoute] string? id) =>
      (await _Mediator.Send(new CustomerShippingAddressQuery() { Id = id })).FirstOrDefault();

    /// <summary>
    /// get customer shippingAddress idCodeDescription List by <see cref="CustomerShippingAddressListQuery"/> (query)
    /// </summary>
    [HttpGet("list")]
    public async Task<List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>> GetList([FromQuery] CustomerShippingAddressListQuery request) =>
      await _Mediator.Send(request);

    /// <summary>
    /// get customer shippingAddress count by <see cref="CustomerShippingAddressCountQuery"/> (query)
    /// </summary>
    [HttpGet("count")]
    public async Task<long> GetCount([FromQuery] CustomerShippingAddressCountQuery request) =>
      await _Mediator.Send(request);

    /// <summary>
    /// post Customer shippingAddress by <see cref="CustomerShippingAddressPostCommand"/> (body)
    /// </summary>
    [HttpPost]
    public async Task<string> Post(CustomerShippingAddressPostCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// patch customer shippingAddress by <see cref="CustomerShippingAddressPatchCommand"/> (body)
    /// </summary>
    [HttpPatch]
    public async Task<string> Patch(CustomerShippingAddressPatchCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// delete customer shippingAddress by <see cref="CustomerShippingAddressDeleteCommand"/> (body)
    /// </summary>
    [HttpDelete]
    public async Task<bool> Delete(CustomerShippingAddressDeleteCommand request) => await _Mediator.Send(request);
}
