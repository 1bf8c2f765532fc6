/*
 * Exposes access-data operations over HTTP. Each action binds a query or command from the request,
 * sends it through the _Mediator passed to the base constructor, and returns the handler's result
 * unchanged. The controller holds no state and does no mapping or validation itself, so all
 * behaviour comes from the handler for each request type.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Accessdata;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

/// <summary>
/// Because the attribute is on the class and no action carries its own override, every action below
/// needs an authenticated caller.
/// </summary>
[Authorize]
public class AccessdataController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// All eight Get overloads share one C# name and differ only in parameter type. ASP.NET Core
    /// chooses among them by each attribute's route template, such as vaultaccess or groups.
    /// </summary>
    [HttpGet("vaultaccess")]
    public async Task<bool> Get([FromQuery] AccessdataVaultQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("groups")]
    public async Task<AccessdataGroupResult> Get([FromQuery] AccessdataGroupQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("level")]
    public async Task<AccessdataLevelResult> Get([FromQuery] AccessdataLevelQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("list")]
    public async Task<AccessdataResult> Get([FromQuery] AccessdataQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("passworddecrypt")]
    public async Task<AccessdataPasswordDecryptResult> Get([FromQuery] AccessdataPasswordDecryptQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("otp")]
    public async Task<AccessdataOtpResult> Get([FromQuery] AccessdataOtpQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("generatepassworddefaultvalues")]
    public async Task<AccessdataGeneratePasswordDefaultValuesResult> Get([FromQuery] AccessdataGeneratePasswordDefaultValuesQuery request)
    {
        return await _Mediator.Send(request);
    }


    [HttpGet("generatepassword")]
    public async Task<AccessdataGeneratePasswordResult> Get([FromQuery] AccessdataGeneratePasswordQuery request)
    {
        return await _Mediator.Send(request);
    }


    /// <summary>
    /// Post, Patch and Put on item all return AccessdataWriteResult, so callers read the outcome of
    /// a write the same way whichever verb they use.
    /// </summary>
    [HttpPost("item")]
    public async Task<AccessdataWriteResult> Post(AccessdataPostCommand request)
    {
        return await _Mediator.Send(request);
    }


    [HttpPatch("item")]
    public async Task<AccessdataWriteResult> Patch(AccessdataPatchCommand request)
    {
        return await _Mediator.Send(request);
    }


    [HttpPut("item")]
    public async Task<AccessdataWriteResult> Put(AccessdataPutCommand request)
    {
        return await _Mediator.Send(request);
    }


    /// <summary>
    /// This action uses the same Put verb as the item action above. Its itempassword template is
    /// what keeps the two routes apart.
    /// </summary>
    [HttpPut("itempassword")]
    public async Task<AccessdataWriteResult> Put(AccessdataPasswordPutCommand request)
    {
        return await _Mediator.Send(request);
    }


    [HttpDelete]
    public async Task<bool> Delete(AccessdataDeleteCommand request)
    {
        return await _Mediator.Send(request);
    }
}
