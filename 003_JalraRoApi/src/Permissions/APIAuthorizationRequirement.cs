/*
 * Carries no data; APIAuthorizationHandler checks it against the answer from IVerifyApiPermission.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using System.Security.Cryptography.X509Certificates;

namespace JalraRo.Api.Permissions
{
    public class APIAuthorizationRequirement : IAuthorizationRequirement
    {

        public APIAuthorizationRequirement()
        {
           
        }
    }
}
