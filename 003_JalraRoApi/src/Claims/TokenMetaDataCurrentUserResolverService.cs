using JalraRo.Api.CurrentUserResolverServices.Exceptions;
using JalraRo.Api.Serializers.Convertors;
using JalraRo.BL;
using JalraRo.BL.Base.CurrentUserResolverService.Interfaces;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.Localize;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System;
using System.Security.Claims;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace JalraRo.Api.Claims;

public class TokenMetaDataCurrentUserResolverService : IMetaDataCurrentUserResolverService
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public TokenMetaDataCurrentUserResolverService(IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    private Claim GetClaim(string key)
    {
        if (_httpContextAccessor.HttpContext == null)
            throw new CurrentUserResolverServices.Exceptions.KeyNotFoundException();

        var claim = _httpContextAccessor.HttpContext.User.FindFirst(key);
        if (claim == null)
            throw new CurrentUserResolverServices.Exceptions.KeyNotFoundException();

        return claim;
    }

    public string GetCompanyID(object? dbContext = null)
    {
        try
        {
            return GetClaim("firmaId").Value;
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
            return GetClaim("userId").Value;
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


    public T GetMetaData<T>()
    {
        try
        {
            return JsonSerializer.Deserialize<T>(GetClaim("metaData").Value, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true,
                Converters = {
                        new JsonStringEnumConverter(),
                        new DateTimeISOConvertor()
                    }
            });
        }
        catch
        {
            return default(T);
        }
    }

    public UserLanguage GetUserLanguage()
    {
        if (customLanguage != UserLanguage.Undefined)
            return customLanguage;
        try
        {
            var lang = LanguageUtils.ConvertLanguage(GetClaim("language").Value);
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
            return Int32.Parse(GetClaim("accessLevel").Value);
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
            return GetClaim("userGroup").Value;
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
            return GetClaim("licenseId").Value;
        }
        catch
        {
            throw new LicenseIdNotFoundException();
        }
    }
}
