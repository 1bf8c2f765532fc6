using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Primitives;
using System;

namespace JalraRo.Api.Attributes;
public class RequiredHeaderAttribute : Attribute, IActionFilter
{
    private readonly string _requiredHeader;
    public RequiredHeaderAttribute(string requiredHeader)
    {
        _requiredHeader = requiredHeader;
    }

    public void OnActionExecuted(ActionExecutedContext context) { }

    public void OnActionExecuting(ActionExecutingContext context)
    {
        StringValues value;

        if (!context.HttpContext.Request.Headers.TryGetValue(_requiredHeader, out value))
        {
            throw new Exception("Missing Header Exception: "+_requiredHeader);
        }
     }
}
