/*
 * Issues signed JWTs for the client-credentials flow at api/authenticate/login/client_credentials.
 * LoginClientCredentials passes the client id and secret to ClientSecretLoginService and hands the
 * result to DoLogin. DoLogin builds the claims, has SecurityUtils sign a token with the configured
 * lifetime, and returns the token with its expiry. A null login result answers 401, and any
 * exception is rethrown as UnauthorizedException.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Threading.Tasks;
using JalraRo.Api.Exceptions;
using JalraRo.Api.Security.Models;
using JalraRo.BL;
using JalraRo.Api.Security.Services;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Security
{
    [Route("api/authenticate/login/client_credentials")]
    [ApiController]
    public class AuthenticateClientSecretController : ControllerBase
    {
        
        private readonly ILoginService _clientSecretLoginService;
        private readonly SecurityOptions _options;

        /// <summary>
        /// The concrete ClientSecretLoginService is requested, so that exact type must be
        /// registered for injection. It is then used only through ILoginService.
        /// </summary>
        public AuthenticateClientSecretController(ClientSecretLoginService clientSecretLoginService,SecurityOptions options)
        {
            _options = options;
            _clientSecretLoginService = clientSecretLoginService;
        }

        #region Private methods

        #region DoLogin
        /// <summary>
        /// Claims follow the app login flow, but this method adds an accessLevel claim and carries
        /// no metadata or license id.
        /// </summary>
        private async Task<IActionResult> DoLogin(LoginResult loginResult)
        {
            if (loginResult == null)
                return Unauthorized();

            // Code serves as both firmaId and code. A null UserGroup becomes an empty string
            // because a Claim cannot take a null value.
            var authClaims = new List<Claim>
            {
                new Claim("name", loginResult.Username),
                new Claim("jti", Guid.NewGuid().ToString()),
                new Claim("firmaId", loginResult.Code),
                new Claim("code", loginResult.Code),
                new Claim("userId", loginResult.Id),
                new Claim("language", LanguageUtils.ConvertLanguage(loginResult.Language)),
                new Claim("accessLevel", loginResult.AccessLevel.ToString()),
                new Claim("userGroup", loginResult.UserGroup ?? "")
            };
            // The standard role claim type URI lets role-based authorization attributes recognize
            // the role.
            if (loginResult.Role != null)
            {
                //only for security annotations
                authClaims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role",
                    loginResult.Role));
            }
                
            // Codes are joined with a comma and a space, e.g. ["A","B"] becomes "A, B", unlike the
            // plain comma used by app login.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
                authClaims.Add(new Claim("codes", String.Join(", ", loginResult.Codes)));
           
            var token = SecurityUtils.GetToken(authClaims, _options.GetExpiresMinutes());
            var result = new LoginResultDTO()
            {
                token = new JwtSecurityTokenHandler().WriteToken(token),
                expiration = token.ValidTo
            };
            return Ok(result);
        }
        #endregion

        #endregion

        [HttpPost, SwaggerOperation(
             Tags = new[] { "Authenticate" }
         ),
         ProducesResponseType(typeof(LoginResultDTO), StatusCodes.Status200OK, "application/json"),
         ProducesResponseType(typeof(void), StatusCodes.Status401Unauthorized, "application/json")
         ]
        public async Task<IActionResult> LoginClientCredentials([FromBody] LoginClientCredentialsRequest model)
        {
            try
            {
                // Exceptions from the service or from reading the body land in the catch and
                // become UnauthorizedException with their message.
                var loginResult = await _clientSecretLoginService.LoginAsync(model.ClientId, model.ClientSecret);
                return await DoLogin(loginResult);
            }
            catch (Exception e)
            {
                throw new UnauthorizedException(e.Message);
            }           
        }
    }
}
