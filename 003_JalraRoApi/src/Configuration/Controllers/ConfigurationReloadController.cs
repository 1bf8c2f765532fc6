using JalraRo.Api.Attributes;
using JalraRo.Api.Security;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Configuration.Controllers;

[ApiController]
[Produces("application/json")]
public class ConfigurationReloadController
{
    private IConfigurationRoot ConfigRoot { get; set; }
    public ConfigurationReloadController(IConfiguration config)
    {
        ConfigRoot = config as IConfigurationRoot;
    }


    [HttpGet("/api/configuration/reload")]
    [SwaggerOperation(Tags = new[] { "Utils" })]
    public bool ReloadConfig()
    {
        if (ConfigRoot != null)
        {
            ConfigRoot.Reload();
            return true;
        }

        return false;
    }
}
