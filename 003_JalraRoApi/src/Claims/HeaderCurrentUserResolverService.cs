using JalraRo.Api.CurrentUserResolverServices.Exceptions;
using JalraRo.BL;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Localize;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System;
using System.Security.Claims;

namespace JalraRo.Api.Claims;

public class HeaderCurrentUserResolverService : ICurrentUserResolverService
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public HeaderCurrentUserResolverService(IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public string GetCompanyID(object? dbContext = null)
    {
        try
        {
            return _httpContextAccessor.HttpContext.Request.Headers["firmaId"];
        }
        catch
        {
            throw new CompanyIDNotFoundException();
        }
    }

    public string GetUserID(object? dbContext = null)
    {
        try
        {
            return _httpContextAccessor.HttpContext.Request.Headers["userId"];
        }
        catch
        {
            throw new UserIDNotFoundException();
        }
    }

    private UserLanguage customLanguage { get; set; }
    public void SetCustomLanguage(UserLanguage language)
    {
        customLanguage = language;
        Language.SetLanguage(language);
    }

    public UserLanguage GetUserLanguage()
    {
        if (customLanguage != UserLanguage.Undefined)
            return customLanguage;
        try
        {
            var lang = LanguageUtils.ConvertLanguage(_httpContextAccessor.HttpContext.Request.Headers["language"]);
            Language.SetLanguage(lang);
            return lang;
        }
        catch
        {
            return UserLanguage.English;
        }
    }

    public int GetAccessLevel()
    {
        try
        {
            return Int32.Parse(_httpContextAccessor.HttpContext.Request.Headers["accessLevel"]);
        }
        catch
        {
            throw new AccessLevelNotFoundException();
        }
    }

    public string GetUserGroup()
    {
        try
        {
            return _httpContextAccessor.HttpContext.User.FindFirst("userGroup").Value;

        }
        catch
        {
            throw new UserGroupNotFoundException();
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
