using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Contact;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.ShippingAddress;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

/// <summary>
/// Every action requires an authenticated caller. Customer, shipping address and contact operations
/// share one controller, told apart only by the route suffix and the HTTP verb.
/// </summary>
[Authorize]
public class CustomerController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Get Customer
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet]
    public async Task<List<CustomerDto>> Get([FromQuery] CustomerQuery request)
    {
        var customer =
            await _Mediator.Send(request);

        return customer;
    }

    /// <summary>
    /// Post Customer
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPost]
    public async Task<string> Post(CustomerPostCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Patch Customer
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPatch]
    public async Task<string> Patch(CustomerPatchCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Put Customer
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPut]
    public async Task<string> Put(CustomerPutCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Delete Customer
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpDelete]
    public async Task<bool> Delete(CustomerDeleteCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Get Customer Shipping Address
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("shippingaddress")]
    public async Task<List<CustomerShippingAddressDto>> Get([FromQuery] CustomerShippingAddressQuery request)
    {
        var customer =
            await _Mediator.Send(request);

        return customer;
    }

    /// <summary>
    /// Post Customer Shipping Address
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPost("shippingaddress")]
    public async Task<string> Patch(CustomerShippingAddressPostCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Patch Customer Shipping Address
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPatch("shippingaddress")]
    public async Task<string> Patch(CustomerShippingAddressPatchCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Put Customer Shipping Address
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPut("shippingaddress")]
    public async Task<string> Put(CustomerShippingAddressPutCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Delete Customer Shipping Address
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpDelete("shippingaddress")]
    public async Task<bool> Delete(CustomerShippingAddressDeleteCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }

    /// <summary>
    /// Get Customer Contact
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet("contact")]
    public async Task<List<ContactDto>> Get([FromQuery] ContactQuery request)
    {
        var queryReturn =
            await _Mediator.Send(request);

        return queryReturn;
    }

    /// <summary>
    /// Post Customer Contact
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPost("contact")]
    public async Task<string> Patch(ContactPostCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Patch Customer Contact
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPatch("contact")]
    public async Task<string> Patch(ContactPatchCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Put Customer Contact
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpPut("contact")]
    public async Task<string> Put(ContactPutCommand request)
    {
        var id =
            await _Mediator.Send(request);

        return id;
    }


    /// <summary>
    /// Delete Customer Contact
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpDelete("contact")]
    public async Task<bool> Delete(ContactDeleteCommand request)
    {
        var deleted =
            await _Mediator.Send(request);

        return deleted;
    }
}
