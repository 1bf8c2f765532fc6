using System;
using System.Reflection;

namespace JalraRo.BL.Base.Utils;

/// <summary>
/// Reads fields and properties by name, public or not, declared on the object's type or a base
/// type. A null object or a name that is not found gives null.
/// </summary>
public static class ReflectionHelper
{
    private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static object GetFieldValue(object obj, string name)
    {
        for (var type = obj?.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, Flags);
            if (field != null)
            {
                return field.GetValue(obj);
            }
        }
        return null;
    }

    public static object GetPropertyValue(object obj, string name)
    {
        for (var type = obj?.GetType(); type != null; type = type.BaseType)
        {
            var property = type.GetProperty(name, Flags);
            if (property != null)
            {
                return property.GetValue(obj);
            }
        }
        return null;
    }
}
