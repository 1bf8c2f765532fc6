/*
 * Checks whether the current user's group may call an HTTP method on an API endpoint. It looks up
 * the user's group in Benutzer, then the endpoint in APIEndpoints, then that group's row in
 * APIEndpointRechte. Endpoint and service names are trimmed and upper-cased, so " orders " matches
 * "ORDERS". An endpoint that is not registered is allowed, and any exception denies.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Security;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using Serilog;
using System;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Common.Permissions
{
    /// <summary>
    /// Klasse mit der man die Berechtigungen prüfen kann die im Entity APIEndpoints beschrieben wird.
    /// </summary>
    public class RxApiPermissionVerify : IVerifyApiPermission
    {
        private ICurrentUserResolverService _CurrentUserResolverService;
        private readonly UserContextReadOnly _UserContextReadOnly;
        public RxApiPermissionVerify(ICurrentUserResolverService CurrentUserResolverService, UserContextReadOnly UserContextReadOnly) 
        {
            _CurrentUserResolverService = CurrentUserResolverService;
            _UserContextReadOnly = UserContextReadOnly;
        }

        public bool HasPermission(string methode, string endpoint, string url)
        {
            // Without a resolver there is no way to identify the caller, so access is denied.
            if (_CurrentUserResolverService == null) return false;

            try
            {
                var userID = _CurrentUserResolverService?.GetUserID();
                if (userID == null) return false;
                // Only the ID and the group ID are loaded, because rights are stored per group.
                var user = _UserContextReadOnly.Benutzer.Where(q => q.ID == userID)
                    .Select(q => new { q.ID, q.BenGrpID })
                    .FirstOrDefault();
                if (user == null) return false;
                endpoint = endpoint?.Trim().ToUpper();
                // An endpoint that is not registered for this service is unrestricted and returns
                // true in the else branch.
                if (_UserContextReadOnly.APIEndpoints.Where(q => q.Name.Trim().ToUpper() == endpoint && q.Service.Trim().ToUpper() == url.Trim().ToUpper()).FirstOrDefault() != null)
                {
                    var accessRight = _UserContextReadOnly.APIEndpointRechte.Where(q => q.BenGrpID == user.BenGrpID && q.APIEndpoints.Name.Trim().ToUpper() == endpoint && q.APIEndpoints.Service.Trim().ToUpper() == url.Trim().ToUpper()).FirstOrDefault();
                    // A registered endpoint with no row for the user's group is denied for every
                    // method.
                    if (accessRight == null) return false;
                    // The method must match exactly in upper case: "get" or an unknown verb
                    // returns false.
                    if (methode == "GET" && accessRight.Get) return true;
                    if (methode == "POST" && accessRight.Post) return true;
                    if (methode == "PUT" && accessRight.Put) return true;
                    if (methode == "PATCH" && accessRight.Patch) return true;
                    if (methode == "DELETE" && accessRight.Delete) return true;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
