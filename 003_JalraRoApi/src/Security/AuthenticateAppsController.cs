/*
 * Issues signed JWTs for application logins posted to api/AuthenticateApps/login/apps. AppLogin
 * checks that a body was sent and asks the injected login service to validate the username,
 * password, code, language and license id. When that service returns a result, AppLogin runs an
 * optional custom login hook. DoLogin then turns the result and the request's metadata into
 * claims, has SecurityUtils build a token with the configured lifetime, and returns the serialized
 * token with its expiry. Exceptions thrown during login are rethrown as UnauthorizedException.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text.Json;
using System.Threading.Tasks;
using JalraRo.Api.Exceptions;
using JalraRo.Api.Security.Models;
using JalraRo.BL;
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Security
{
    [Route("api/[controller]")]
    [ApiController]
    public class AuthenticateAppsController : ControllerBase
    {
        
        private readonly IExtendedLoginService _appLoginService;
        private readonly SecurityOptions _options;
        /// <summary>
        /// The provider is kept so the custom login hook can be resolved per request as an optional
        /// service, not as a required constructor dependency.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;


        public AuthenticateAppsController( IExtendedLoginService appLoginService,SecurityOptions options,  IServiceProvider serviceProvider)
        {
            _options = options;
            _appLoginService = appLoginService;
            _serviceProvider = serviceProvider;
        }
        #region Private methods
        #region DoLogin
        /// <summary>
        /// A null result means the credentials were rejected, so the method answers 401 without
        /// building a token.
        /// </summary>
        private async Task<IActionResult> DoLogin(LoginResult loginResult,dynamic modelMetaData)
        {
            if (loginResult == null)
                return Unauthorized();
            // Code is stored twice, as firmaId and as code. A null UserGroup becomes an empty
            // string because a Claim cannot take a null value.
            var authClaims = new List<Claim>
            {
                new Claim("name", loginResult.Username),
                new Claim("jti", Guid.NewGuid().ToString()),
                new Claim("firmaId", loginResult.Code),
                new Claim("code", loginResult.Code),
                new Claim("userId", loginResult.Id),
                new Claim("language", LanguageUtils.ConvertLanguage(loginResult.Language)),
                new Claim("userGroup", loginResult.UserGroup ?? "")
            };
            // The role goes under the standard role claim type URI so that role checks in
            // authorization attributes can read it.
            if (loginResult.Role != null)
            {
                //only for security annotations
                authClaims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role",
                    loginResult.Role));
               
            }
            // The code list is flattened into one comma-separated claim, e.g. ["A","B"] becomes
            // "A,B". An empty list adds no claim.
            if (loginResult.Codes != null && loginResult.Codes.Count > 0)
                authClaims.Add(new Claim("codes", String.Join(",", loginResult.Codes)));

            if (loginResult.LiceseId != null)
                authClaims.Add(new Claim("licenseId", loginResult.LiceseId));
            
            try
            {
                // Metadata whose JSON kind is Null is skipped. Any other metadata is stored as
                // JSON text in one claim. A failure while checking or serializing is swallowed, so
                // the login still succeeds without that claim.
                if (modelMetaData?.ValueKind != JsonValueKind.Null)
                    authClaims.Add(new Claim("metaData", JsonSerializer.Serialize(modelMetaData)));    
            }
            catch (Exception e)
            {
                // ignored
            }
            
            // The token's lifetime comes from the security options in minutes. Its ValidTo is
            // returned as the expiration.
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

        [HttpPost,
         Route("login/apps"),
         SwaggerOperation(
             Tags = new[] { "Authenticate" }
         ),
         ProducesResponseType(typeof(LoginResultDTO), StatusCodes.Status200OK, "application/json"),
         ProducesResponseType(typeof(void), StatusCodes.Status401Unauthorized, "application/json")]
        public async Task<IActionResult> AppLogin([FromBody] AppLoginRequest model)
        {      
            try
            {
                
                if (model == null)
                    throw new ArgumentNullException("The body does not contain a value (model}");

                
                var loginResult = await _appLoginService.LoginAsync(model.Username, model.Password, model.Code,model.Language,model.LicenseId);

                if (loginResult != null)
                {
                    ICustomLoginServiceFunction customLoginService=null;
                    try
                    {
                        // GetRequiredService throws when ICustomLoginServiceFunction is not
                        // registered. Catching that leaves the variable null, so the hook is
                        // skipped.
                        customLoginService =
                                _serviceProvider.GetRequiredService<ICustomLoginServiceFunction>();
                    }
                    catch (Exception e)
                    {
                        //ignored,service is not needed
                    } 
                    if (customLoginService != null)
                    {
                        // The hook receives the same credentials except the license id. It runs
                        // before the token is issued, so an exception from it fails the whole
                        // login.
                        await customLoginService.Execute(model.Username, model.Password, model.Code,model.Language);
                    }
                }

                // A null login result still goes to DoLogin, which answers 401 instead of
                // throwing.
                return await DoLogin(loginResult,model.MetaData);
            }
            catch (Exception e)
            {
                // Every exception here, including the one for a missing body, becomes an
                // UnauthorizedException that keeps the original message.
                throw new UnauthorizedException(e.Message);
            }
            
        }
    }
}
