using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Primitives;
using System;

namespace JalraRo.Api.Attributes;
public class RequiredHeaderApiKeyAttribute : Attribute, IActionFilter
{
    private readonly string _apiKey;
    public RequiredHeaderApiKeyAttribute(string apiKey)
    {
        _apiKey = apiKey;
    }

    public void OnActionExecuted(ActionExecutedContext context) { }

    public void OnActionExecuting(ActionExecutingContext context)
    {
        StringValues value;

        if (!context.HttpContext.Request.Headers.TryGetValue("ApiKey", out value))
        {
            throw new Exception("Missing ApiKey in header");
        }

        if (value != _apiKey)
        {
            throw new Exception("Wrong ApiKey in header");
        }
    }
}
