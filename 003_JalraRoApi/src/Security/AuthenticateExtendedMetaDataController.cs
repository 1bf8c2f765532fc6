/*
 * Exposes an extended login endpoint that checks a user's credentials, runs an optional extra
 * login step and returns a signed JWT. ExtendedLogin passes the request fields to the login
 * service. If that succeeds, it calls any registered ICustomLoginServiceFunction and then hands
 * the result and the request metadata to DoLogin. DoLogin turns the login result into claims and
 * builds the token with the configured expiry. Any exception thrown along this path is rethrown as
 * an UnauthorizedException.
 */
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using JalraRo.BL;
using System.Text.Json;
using JalraRo.Api.Security.Models;
using Swashbuckle.AspNetCore.Annotations;
using JalraRo.Api.Exceptions;

namespace JalraRo.Api.Security
{
    [Route("api/authenticate")]
    [ApiController]
    public class AuthenticateExtendedMetaDataController : ControllerBase
    {
        private readonly IExtendedMetaDataLoginService _appLoginService;
        private readonly SecurityOptions _options;
        private readonly IServiceProvider _serviceProvider;
        public AuthenticateExtendedMetaDataController(IExtendedMetaDataLoginService appLoginService, SecurityOptions options, IServiceProvider serviceProvider)
        {
            _options = options;
            _appLoginService = appLoginService;
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Builds the claim list from the login result and issues the token. A null result returns
        /// 401 with no token.
        /// </summary>
        private async Task<IActionResult> DoLogin(LoginResult loginResult, dynamic modelMetaData)
        {
            if (loginResult == null)
                return Unauthorized();

            // Both firmaId and code take loginResult.Code. The name claim carries the username,
            // and a fresh Jti makes each issued token unique.
            var claims = new List<Claim>
            {
                new Claim(JwtRegisteredClaimNames.Name, loginResult.Username),
                new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()),
                new Claim("firmaId", loginResult.Code),
                new Claim("code", loginResult.Code),
                new Claim("userId", loginResult.Id),
                new Claim("language", LanguageUtils.ConvertLanguage(loginResult.Language)),
                new Claim("userGroup", loginResult.UserGroup?? "")
            };

            if (loginResult.Role != null)
                claims.Add(new Claim(ClaimTypes.Role, loginResult.Role));


            // The codes become one comma-joined claim, so ["A","B"] gives "A,B". An empty or null
            // list adds no claim.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
                claims.Add(new Claim("codes", string.Join(",", loginResult.Codes)));

            if(loginResult.LiceseId != null)
                claims.Add(new Claim("licenseId", loginResult.LiceseId));

            // A metadata value whose ValueKind is JsonValueKind.Null is skipped. If reading or
            // serializing it fails, the error is swallowed and the token is still issued without a
            // metaData claim.
            try
            {
                if (modelMetaData?.ValueKind != JsonValueKind.Null)
                {
                    claims.Add(new Claim("metaData", JsonSerializer.Serialize(modelMetaData)));
                }
            }
            catch
            {
                // Do nothing
            }

            var token = SecurityUtils.GetToken(claims, _options.GetExpiresMinutes());

            // The response expiration is the token's ValidTo, which is derived from
            // GetExpiresMinutes.
            return Ok(new LoginResultDTO
            {
                token = new JwtSecurityTokenHandler().WriteToken(token),
                expiration = token.ValidTo
            });
        }


        [HttpPost]
        [Route("login/extended")]
        [SwaggerOperation(Tags = ["Authenticate"])]
        [ProducesResponseType(typeof(LoginResultDTO), 200, "application/json")]
        [ProducesResponseType(typeof(void), 401, "application/json")]
        public async Task<IActionResult> ExtendedLogin([FromBody] ExtendedLoginRequest model)
        {
            try
            {
                if (model == null)
                    throw new ArgumentNullException("The body does not contain a value (model}");

                dynamic loginResult = await _appLoginService.LoginAsync(
                   model.Username,
                   model.Password,
                   model.Code,
                   model.Language,
                   model.LicenseId,
                   model.MetaData);

                if (loginResult != null)
                {
                    // The custom step is optional. GetRequiredService throws when nothing is
                    // registered, and the empty catch turns that into a skipped call.
                    ICustomLoginServiceFunction customLoginService = null;

                    try
                    {
                        customLoginService = _serviceProvider.GetRequiredService<ICustomLoginServiceFunction>();
                    }
                    catch { }

                    // The custom step runs only after a non-null login result and before the token
                    // is built. An exception it throws stops the login.
                    if (customLoginService != null)
                        await customLoginService.Execute(
                            model.Username,
                            model.Password,
                            model.Code,
                            model.Language);
                }

                return await DoLogin(loginResult, model.MetaData);
            }
            catch (Exception ex)
            {
                // Every failure, including a missing body, leaves as an UnauthorizedException
                // carrying the original message.
                throw new UnauthorizedException(ex.Message);
            }
        }
    }
}
