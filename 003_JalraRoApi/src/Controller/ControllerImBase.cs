using Microsoft.AspNetCore.Mvc;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using JalraRo.Api.OpenApi.Attributes;

namespace JalraRo.Api.Controller;


[ApiController]
[Route("api/[controller]")]
[ProducesResponseType(200)]
[Produces("application/json")]
public class ControllerImBase : ControllerBase
{
    protected readonly IMediator _Mediator;

    public ControllerImBase(IMediator mediator)
    {
        _Mediator = mediator;
    }

}
[Authorize(Policy = "APIAuthorization")]
[SwaggerSchemaApiPermission]
public class ControllerImBaseApiPermission : ControllerImBase
{
    public ControllerImBaseApiPermission(IMediator mediator) : base(mediator)
    {
    }
}
