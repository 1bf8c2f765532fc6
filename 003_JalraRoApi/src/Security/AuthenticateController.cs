/*
 * Exchanges a username and password posted to the login route for a JWT. Login passes the
 * credentials to the login service and hands the result to DoLogin. DoLogin turns the user's name,
 * id, firm code, language, access level, group and optional role and codes into claims. It then
 * builds a token through SecurityUtils with the configured lifetime and returns the serialized
 * token with its expiry. A null login result gives a 401, and any exception raised on the way is
 * rethrown as UnauthorizedException carrying its message.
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
    [Route("api/authenticate/login")]
    [ApiController]
    public class AuthenticateController : ControllerBase
    {
        private readonly ILoginService _loginService;
        private readonly SecurityOptions _options;
        public AuthenticateController(ILoginService loginService, SecurityOptions options)
        {
            _options = options;
            _loginService = loginService;
        }

        private async Task<IActionResult> DoLogin(LoginResult? loginResult)
        {
            if (loginResult == null)
            {
                return Unauthorized();
            }
            // Each token gets a fresh Guid as its Jti, so every login has its own token id; a null
            // UserGroup becomes an empty-string claim rather than being left out.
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
            // Codes are packed into one claim joined by comma and space, e.g. codes A and B give
            // "A, B"; a null or empty list adds no claim.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
            {
                authClaims.Add(new Claim("codes", string.Join(", ", loginResult.Codes)));
            }
            // The response expiration is read back from the built token's ValidTo, so it matches
            // the lifetime the token itself carries.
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
        public async Task<IActionResult> Login([FromBody] LoginRequest model)
        {
            try
            {
                var loginResult = await _loginService.LoginAsync(model.Username, model.Password);
                return await DoLogin(loginResult);
            }
            catch(Exception ex)
            {
                // Any failure from the service or from token building, not only bad credentials,
                // ends up as UnauthorizedException; only the message is passed on, not the
                // exception itself.
                throw new UnauthorizedException(ex.Message);
            }
        }
    }
}
