/*
 * Serves the menu as one authorized, parameterless GET: each call sends a new empty MenueQuery
 * through MediatR and returns the MenuItems result as is.
 */
using JalraRo.Api.Controller;
using CYNOVIK.RxPlusService.BL.Feature.Menu;
using CYNOVIK.RxPlusService.BL.Helpers;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class MenuController(IMediator mediator) : ControllerImBase(mediator)
{
    /// <summary>
    /// Get Menuitems overall
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    public async Task<MenuItems> Get()
    {
        var queryReturn =
            await _Mediator.Send(new MenueQuery());

        return queryReturn;
    }
}
