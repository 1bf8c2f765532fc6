using JalraRo.Api.CurrentUserResolverServices.Exceptions;
using JalraRo.Api.Exceptions;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System.Security.Claims;

namespace JalraRo.Api.Claims;

public static class ActiveDirectoryTokenKeys
{
    private const string Email = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";
    private const string Name = "name";
    private const string GivenName = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname";
    private const string FamilyName = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/surname";


    public class ActiveDirectoryTokenCurrentUserResolverService : IActiveDirectoryCurrentUserResolverService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;

        public ActiveDirectoryTokenCurrentUserResolverService(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        public ADUser GetADUser()
        {
            try
            {
                return new ADUser()
                {
                    FamilyName = _httpContextAccessor.HttpContext.User.FindFirst(FamilyName).Value,
                    GivenName = _httpContextAccessor.HttpContext.User.FindFirst(GivenName).Value
                };
            }
            catch
            {
                throw new NotFoundException();
            }
        }

        public string GetEmail()
        {
            try
            {
                return _httpContextAccessor.HttpContext.User.FindFirst(Email).Value;
            }
            catch
            {
                throw new NotFoundException();
            }
        }

        public string GetUserName()
        {
            try
            {
                return _httpContextAccessor.HttpContext.User.FindFirst(Name).Value;
            }
            catch
            {
                throw new NotFoundException();
            }

        }
        public string GetLicenseId()
        {
            try
            {
                return _httpContextAccessor.HttpContext.User.FindFirst("licenseId").Value;
            }
            catch
            {
                throw new LicenseIdNotFoundException();
            }
        }
    }
}
