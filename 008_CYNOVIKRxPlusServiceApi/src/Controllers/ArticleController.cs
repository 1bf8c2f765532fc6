/*
 * Serves article and spare-part lists by sending the bound query through MediatR and returning the
 * handler's list. Both actions need an authenticated caller because of the class-level Authorize
 * attribute, and the sparepart template is what separates them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JalraRo.Api.Controller;
using CYNOVIK.RxPlusService.BL.Feature.Article;
using CYNOVIK.RxPlusService.BL.Features.Activity;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class ArticleController(IMediator mediator) : ControllerImBase(mediator)
{
    [HttpGet]
    public async Task<List<SMArticleDto>> Get([FromQuery] SMArticleQuery request)
    {
        return await _Mediator.Send(request);
    }

    [HttpGet("sparepart")]
    public async Task<List<SMSparePartDto>> Get([FromQuery] SMSparePartQuery request)
    {
        return await _Mediator.Send(request);
    }
}
