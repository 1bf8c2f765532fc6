/*
 * Issues a JWT for an API key posted together with a code, a language and a license id.
 * LoginApiKey forwards these four values to the extended API key login service and passes the
 * result to DoLogin. DoLogin builds the same claims as the username login plus an optional
 * licenseId claim. It then creates the token through SecurityUtils with the configured lifetime
 * and returns it with its expiry. A null result gives a 401, and any exception is rethrown as
 * UnauthorizedException with its message.
 */
using JalraRo.Api.Exceptions;
using JalraRo.Api.Security.Models;
using JalraRo.BL;
using JalraRo.Core.BL.Security;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.IdentityModel.Tokens;

namespace JalraRo.Api.Security
{
    [Route("api/authenticate/apiKey")]
    [ApiController]
    public class AuthenticateExtendedApiKeyController : ControllerBase
    {
        private readonly IExtendedApiKeyLoginService _apiKeyLoginService;
        private readonly SecurityOptions _options;
        public AuthenticateExtendedApiKeyController(IExtendedApiKeyLoginService apiKeyLoginService, SecurityOptions options)
        {
            _options = options;
            _apiKeyLoginService = apiKeyLoginService;
        }

        private async Task<IActionResult> DoLogin(LoginResult? loginResult)
        {
            if (loginResult == null)
            {
                return Unauthorized();
            }
            // The Jti is a new Guid per call, so every issued token has a distinct id; a null
            // UserGroup is sent as an empty string, so the userGroup claim is always present.
            var authClaims = new List<Claim>
                {
                    new Claim("name", loginResult.Username),
                    new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()),
                    new Claim("firmaId", loginResult.Code),
                    new Claim("code", loginResult.Code),
                    new Claim("userId", loginResult.Id),
                    new Claim("language", LanguageUtils.ConvertLanguage(loginResult.Language)),
                    new Claim("accessLevel", loginResult.AccessLevel.ToString()),
                    new Claim("userGroup", loginResult.UserGroup ?? ""),
                };
            if (loginResult.Role != null)
            {
                authClaims.Add(new Claim(ClaimTypes.Role, loginResult.Role));
            }
            // Several codes are flattened into one claim string, e.g. A and B become "A, B"; a
            // null or empty list leaves the claim out entirely.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
            {
                authClaims.Add(new Claim("codes", string.Join(", ", loginResult.Codes)));
            }
            // The licenseId claim comes from the service's result (LiceseId), not straight from
            // the request, and is added only when the service returned a value.
            if (loginResult.LiceseId != null)
            {
                authClaims.Add(new Claim("licenseId", loginResult.LiceseId));
            }
            // Token lifetime comes from the options; the expiration in the response is the built
            // token's ValidTo, not a separately computed time.
            var token = SecurityUtils.GetToken(authClaims, _options.GetExpiresMinutes());
            return Ok(new LoginResultDTO
            {
                token = new JwtSecurityTokenHandler().WriteToken(token),
                expiration = token.ValidTo
            });
        }

        [HttpPost]
        [SwaggerOperation(Tags = new[] { "Authenticate" })]
        [ProducesResponseType(typeof(LoginResultDTO), 200, "application/json")]
        [ProducesResponseType(typeof(void), 401, "application/json")]
        public async Task<IActionResult> LoginApiKey([FromBody] ExtendedLoginApiKeyRequest model)
        {
            try
            {
                // The request's language goes to the service, but the token's language claim is
                // derived later from the result's Language via LanguageUtils.
                var loginResult = await _apiKeyLoginService.LoginAsync(model.ApiKey, model.Code, model.Language, model.LicenseId);
                return await DoLogin(loginResult);
            }
            catch (Exception ex)
            {
                // Every exception, whatever its cause, is reported as UnauthorizedException, and
                // only its message is kept.
                throw new UnauthorizedException(ex.Message);
            }
        }
    }
}
