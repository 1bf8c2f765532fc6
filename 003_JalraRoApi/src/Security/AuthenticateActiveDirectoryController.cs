/*
 * Exchanges an Active Directory bearer token for the API's own JWT. The POST endpoint accepts only
 * callers authenticated by the AdBearer scheme that have the access_as_user scope. It passes the
 * request's code, language and license id to IActiveDirectoryLoginService and hands the result to
 * DoLogin. DoLogin turns the login result into claims, signs a token through
 * SecurityUtils.GetToken, and returns the token string with its expiry.
 */
using JalraRo.Api.Exceptions;
using JalraRo.Api.Security.Models;
using JalraRo.BL;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Identity.Web.Resource;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Security
{
    /// <summary>
    /// AuthenticateActiveDirectory
    /// </summary>
    [ApiController]

    [Route("api/authenticate/login/activeDirectory")]
    [Authorize(AuthenticationSchemes = "AdBearer")]
    [RequiredScope("access_as_user")]

    public class AuthenticateActiveDirectoryController : ControllerBase
    {
        private readonly IActiveDirectoryLoginService _loginService;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="loginService"></param>

        public AuthenticateActiveDirectoryController(IActiveDirectoryLoginService loginService)
        {
            _loginService = loginService;
        }

        /// <summary>
        /// A null login result gives a plain 401 with no token.
        /// </summary>
        private async Task<IActionResult> DoLogin(LoginResult loginResult)
        {
            if (loginResult == null)
            {
                return Unauthorized();
            }

            // firmaId and code both carry loginResult.Code, and jti gets a new GUID so each token
            // has its own id. name takes Username as it is, while userName and userGroup fall back
            // to an empty string when null.
            List<Claim> claims = new List<Claim>()
                {
                    new Claim("name", loginResult.Username),
                    new Claim("jti", Guid.NewGuid().ToString()),
                    new Claim("firmaId", loginResult.Code),
                    new Claim("code", loginResult.Code),
                    new Claim("userId", loginResult.Id),
                    new Claim("language", LanguageUtils.ConvertLanguage(loginResult.Language)),
                    new Claim("accessLevel", loginResult.AccessLevel.ToString()),
                    new Claim("userGroup", loginResult.UserGroup ?? ""),
                    new Claim("userName", loginResult.Username ?? "")
                };


            if (loginResult.Role != null)
            {
                claims.Add(new Claim(ClaimTypes.Role, loginResult.Role));

            }

            // The codes are joined into one claim, so a list of A and B becomes "A, B". An empty
            // or null list adds no claim.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
            {
                claims.Add(new Claim("codes", string.Join(", ", loginResult.Codes)));
            }

            // licenseId is added only when the login result has one.
            if (loginResult.LiceseId != null)
            {
                claims.Add(new Claim("licenseId", loginResult.LiceseId));
            }

            // The expiry argument is fixed at 720 here, whereas the API key controller reads the
            // same argument from SecurityOptions.GetExpiresMinutes.
            var token = SecurityUtils.GetToken(claims, 720);

            // The expiration field is the token's ValidTo, the same expiry that was signed into
            // the token.
            return Ok(new LoginResultDTO()
            {
                token = new JwtSecurityTokenHandler().WriteToken(token),
                expiration = token.ValidTo
            });
        }

        /// <summary>
        /// Possibility to login using AD - OIDC.
        /// </summary>
        /// <remarks>Login using AD will generate a JWT Token</remarks>


        [SwaggerOperation(Tags = new[] { "Authenticate" })]
        [HttpPost]

        [ProducesResponseType(200, Type = typeof(LoginResultDTO))]
        [ProducesResponseType(401)]
        public async Task<IActionResult> Login([FromBody] ActiveDirectoryLoginRequest model)
        {
            try
            {
                var loginResult = await _loginService.LoginAsync(model.Code, model.Language, model.LicenseId);

                return await DoLogin(loginResult);
            }
            catch (Exception ex)
            {
                // Any failure, whether from the login service or from building the token, is
                // thrown again as UnauthorizedException with the original message. The original
                // exception is not attached as its inner exception.
                throw new UnauthorizedException(ex.Message);
            }
        }
    }
}
