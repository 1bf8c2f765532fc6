/*
 * Exchanges an API key for a signed JWT. The POST endpoint passes the key to ApiKeyLoginService.
 * DoLogin then turns the login result into claims and signs a token whose lifetime comes from
 * SecurityOptions.GetExpiresMinutes. Unlike the Active Directory login, the token carries no
 * userName or licenseId claim.
 */
using JalraRo.Api.Exceptions;
using JalraRo.Api.Security.Models;
using JalraRo.Api.Security.Services;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using Swashbuckle.AspNetCore.Annotations;
using JalraRo.BL;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace JalraRo.Api.Security
{
    /// <summary>
    /// AuthenticateApiKeyController
    /// </summary>
    [ApiController]

    [Route("api/authenticate/login/apiKey")]
    public class AuthenticateApiKeyController : ControllerBase
    {
        /// <summary>
        /// The field is typed as ILoginService, but the constructor asks the container for the
        /// concrete ApiKeyLoginService, so that class must be registered under its own type.
        /// </summary>
        private readonly ILoginService _apiKeyLoginService;
        private readonly SecurityOptions _options;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="apiKeyLoginService"></param>
        /// <param name="options"></param>
        public AuthenticateApiKeyController(ApiKeyLoginService apiKeyLoginService, SecurityOptions options)

        {
            _options = options;
            _apiKeyLoginService = apiKeyLoginService;
        }

        private async Task<IActionResult> DoLogin(LoginResult loginResult)
        {
            // A null login result returns a bare 401.
            if (loginResult == null)
            {
                return Unauthorized();
            }

            // name takes Username as it is, while userGroup falls back to an empty string. firmaId
            // and code both repeat loginResult.Code, and jti is a new GUID for each token.
            List<Claim> claims = new List<Claim>()
                {
                    new Claim("name", loginResult.Username),
                    new Claim("jti", System.Guid.NewGuid().ToString()),
                    new Claim("firmaId", loginResult.Code),
                    new Claim("code", loginResult.Code),
                    new Claim("userId", loginResult.Id),
                    new Claim("language", LanguageUtils.ConvertLanguage(loginResult.Language)),
                    new Claim("accessLevel", loginResult.AccessLevel.ToString()),
                    new Claim("userGroup", loginResult.UserGroup ?? "")
                };


            if (loginResult.Role != null)
            {
                claims.Add(new Claim(ClaimTypes.Role, loginResult.Role));

            }

            // Several codes become one claim separated by a comma and a space, so X and Y give "X,
            // Y". An empty or null list adds no claim.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
            {
                claims.Add(new Claim("codes", string.Join(", ", loginResult.Codes)));
            }

            // The lifetime comes from SecurityOptions rather than a fixed number, so every API key
            // token expires after the configured number of minutes.
            var token = SecurityUtils.GetToken(claims, _options.GetExpiresMinutes());
                
            return Ok(new LoginResultDTO()
            {
                token = new JwtSecurityTokenHandler().WriteToken(token),
                expiration = token.ValidTo
            });
        }

        /// <summary>
        /// Possibility to login using trusted ApiKey.
        /// </summary>
        /// <remarks>Login using an APIKey will generate a JWT Token</remarks>
        [SwaggerOperation(Tags = new[] { "Authenticate" })]
        [HttpPost]

        [ProducesResponseType(200, Type = typeof(LoginResultDTO))]
        [ProducesResponseType(401)]
        public async Task<IActionResult> LoginApiKey([FromBody] LoginApiKeyRequest model)
        {
            try
            {
                var loginResult = await _apiKeyLoginService.LoginAsync(model.ApiKey);


                return await DoLogin(loginResult);
            }
            catch (System.Exception ex)
            {
                // Every exception, including one thrown inside DoLogin, is replaced by an
                // UnauthorizedException that carries only the message.
                throw new UnauthorizedException(ex.Message);
            }
        }
    }
}
