using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.Customer;
using CYNOVIK.MasterData.BL.Features.V0.Contact;
using CYNOVIK.MasterData.BL.Features.V1.Customer;
using CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;
using Microsoft.AspNetCore.Mvc;
using MediatR;

namespace CYNOVIK.Core.Api.Radix.Controllers;

/// <summary>
/// controller for customers
/// endpoint: /customers
/// Authorized endpoint only (you have to acquire a token)
/// </summary>
public class CustomersController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    /// <summary>
    /// get customer by <see cref="CoreCustomerQuery"/> (query)
    /// </summary>
    [HttpGet]
    public async Task<List<CustomerDto>> Get([FromQuery] CoreCustomerQuery request) =>
      await _Mediator.Send(request);

    /// <summary>
    /// get customer by id
    /// </summary>
    /// <param name="id">id of customer</param>
    [HttpGet("id/{id}")]
    public async Task<CustomerDto> Get([FromRoute] string id) => (await _Mediator.Send(new CoreCustomerQuery() { Id = id })).FirstOrDefault();

    /// <summary>
    /// get customer idCodeDescription List by <see cref="CoreCustomerListQuery"/> (query)
    /// </summary>
    [HttpGet("list")]
    public async Task<List<CYNOVIK.MasterData.BL.Common.ValueObjects.IdCodeDescription>> Get([FromQuery] CoreCustomerListQuery request) =>
      await _Mediator.Send(request);

    /// <summary>
    /// get customer count by <see cref="CoreCustomerCountQuery"/> (query)
    /// </summary>
    [HttpGet("count")]
    public async Task<long> Count([FromQuery] CoreCustomerCountQuery request) =>
      await _Mediator.Send(request);

    /// <summary>
    /// post Customer by <see cref="CustomerPostCommand"/> (body)
    /// </summary>
    [HttpPost]
    public async Task<string> Post(CustomerPostCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// patch Customer by <see cref="CustomerPatchCommand"/> (body)
    /// </summary>
    [HttpPatch]
    public async Task<string> Patch(CustomerPatchCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// delete Customer by <see cref="CustomerDeleteCommand"/> (body)
    /// </summary>
    [HttpDelete]
    public async Task<bool> Delete(CustomerDeleteCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// get customer contacts by customer id
    /// </summary>
    /// <param name="id">id of customer</param>
    [HttpGet("id/{id}/contacts")]
    public async Task<List<ContactDto>> GetContacts([FromRoute] string id) =>
      await _Mediator.Send(new ContactQuery() { CustomerId = id });

    /// <summary>
    /// get shippingAddresses by customer id
    /// </summary>
    /// <param name="id">id of customer</param>
    [HttpGet("id/{id}/shippingAddresses")]
    public async Task<List<CustomerShippingAddressDto>> GetShippingAddresses([FromRoute] string id) =>
      await _Mediator.Send(new CustomerShippingAddressQuery() { CustomerId = id });
}
