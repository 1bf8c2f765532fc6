/*
 * Exposes one authorized GET endpoint that binds a CompanyQuery from the query string, hands it to
 * MediatR and returns the resulting companies unchanged.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Company;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class CompanyController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Get all companies
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [HttpGet]
    public async Task<IEnumerable<CompanyDto>> Get([FromQuery] CompanyQuery request)
    {
        // All filtering happens in the handler for CompanyQuery; nothing is checked here.
        var companies =
            await _Mediator.Send(request);
        return companies;
    }
}
