/*
 * Exposes the Active Directory tenant id, client id and frontend client id from the bound options
 * through one GET endpoint.
 */
using Microsoft.AspNetCore.Mvc;
using JalraRo.BL.Base.Security;
using Microsoft.Extensions.Options;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Security.ActiveDirectory;

[Route("api/authenticate/activeDirectory/config")]
[ApiController]
public class ActiveDirectoryConfigController : ControllerBase
{
    private ActiveDirectoryConfig? Config { get; set; }

    public ActiveDirectoryConfigController(IOptions<ActiveDirectoryConfig> adConfig) => Config = adConfig.Value;

    [HttpGet]
    [SwaggerOperation(Tags = ["Authenticate"])]
    public ConfigResult GetConfig()
    {
        // A missing or empty tenant id counts as not configured even when the client ids are set,
        // and the exception is then left to the pipeline's exception handling.
        if (Config != null && !string.IsNullOrEmpty(Config.TenantId))
        {
            return new ConfigResult { TenantId = Config.TenantId, ClientId = Config.ClientId, ClientIdFrontend = Config.ClientIdFrontend };
        }
        throw new Exception("ActiveDirectory not configured in Radix or Appsettings.");
    }
}

public class ConfigResult
{
    public string? TenantId { get; set; }
    public string? ClientId { get; set; }
    public string? ClientIdFrontend { get; set; }
}
