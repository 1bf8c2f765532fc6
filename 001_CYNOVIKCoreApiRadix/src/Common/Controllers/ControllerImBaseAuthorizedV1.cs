/*
 * Base for v1 API controllers: it requires authorization, routes under api/v1/{controller name},
 * and passes the mediator to ControllerImBase.
 */
using JalraRo.Api.Controller;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Common.Controllers;

[Authorize]
[Route("api/v1/[controller]")]
public class ControllerImBaseAuthorizedV1(IMediator mediator) : ControllerImBase(mediator);
