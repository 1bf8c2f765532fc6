/*
 * Decides APIAuthorizationRequirement by asking IVerifyApiPermission whether the current request's
 * method, path and host are permitted. It then succeeds or fails the requirement to match.
 */
using JalraRo.Core.BL.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace JalraRo.Api.Permissions
{
    public class APIAuthorizationHandler : AuthorizationHandler<APIAuthorizationRequirement>
    {
        private readonly IVerifyApiPermission _VerifyApiPermission;
        readonly IHttpContextAccessor _HttpContextAccessor;

        public APIAuthorizationHandler(IVerifyApiPermission verifyApiPermission, IHttpContextAccessor httpContextAccessor)
        {
            _VerifyApiPermission = verifyApiPermission;
            _HttpContextAccessor = httpContextAccessor;
        }

        protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, APIAuthorizationRequirement requirement)
        {
            // Without a verifier the requirement is failed outright, and that denies access even
            // if other handlers succeed.
            if (_VerifyApiPermission == null)
            {
                context.Fail();
                return Task.CompletedTask;
            }

            // Without an accessor the handler neither succeeds nor fails, so the requirement stays
            // unmet unless another handler succeeds it.
            if (_HttpContextAccessor == null)
            {
                return Task.CompletedTask;
            }

            // Method and path are upper-cased before they reach the verifier, so a request get on
            // /api/Items is passed as GET and /API/ITEMS.
            var method = _HttpContextAccessor.HttpContext.Request.Method.ToString().ToUpper();
            var path = _HttpContextAccessor.HttpContext.Request.Path.ToString().ToUpper();

            var host = _HttpContextAccessor.HttpContext.Request.Scheme + "://" + _HttpContextAccessor.HttpContext.Request.Host.Value;

            var hasPermission = _VerifyApiPermission.HasPermission(method, path, host);



            if (hasPermission)
            {
                context.Succeed(requirement);
                return Task.CompletedTask;
            }
            else
            {
                context.Fail();
                return Task.CompletedTask;
            }
        }
    }
}
