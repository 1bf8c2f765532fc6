/*
 * Reads the Value of an OracleParameter, typically an output or return parameter after a package
 * call, as a .NET type. Every helper treats a null parameter, a null value or DBNull as missing.
 * For a missing value the nullable As... versions return null, the non-nullable ones return zero,
 * false or default(DateTime), and the generic As<T> returns default(T). Present values go through
 * the matching System.Convert method, which throws when the value cannot be converted.
 */
using Devart.Data.Oracle;

namespace JalraRo.Core.BL.EntityFrameworkCore;

public static class OracleParameterExtensions
{
    public static T? As<T>(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return default;
        }

        // A value that is already of type T is returned as is. Otherwise, for Nullable<T> the
        // conversion targets the underlying type, because ChangeType cannot target Nullable
        // itself. Example: a decimal 5 read with As<int?>() converts to int 5 and is returned as
        // int?.
        if (value is T t)
        {
            return t;
        }

        var underlyingType = Nullable.GetUnderlyingType(typeof(T));
        if (underlyingType == null)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }

        return (T)Convert.ChangeType(value, underlyingType);
    }

    public static decimal? AsNullableDecimal(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        return Convert.ToDecimal(value);
    }

    public static int? AsNullableInt(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        // Convert.ToInt32 rounds fractional numbers to the nearest even integer: 2.5 gives 2 and
        // 3.5 gives 4.
        return Convert.ToInt32(value);
    }

    public static double? AsNullableDouble(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        return Convert.ToDouble(value);
    }

    public static string? AsNullableString(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        return Convert.ToString(value);
    }

    public static bool? AsNullableBool(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        // Convert.ToBoolean treats any non-zero number as true and accepts the strings True and
        // False, but throws FormatException for other strings such as "1".
        return Convert.ToBoolean(value);
    }

    public static DateTime? AsNullableDateTime(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        // Strings are parsed with the current culture, so the same text can give different dates
        // under different culture settings.
        return Convert.ToDateTime(value);
    }

    public static long? AsNullableLong(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        return Convert.ToInt64(value);
    }

    public static decimal AsDecimal(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return decimal.Zero;
        }

        return Convert.ToDecimal(value);
    }

    public static int AsInt(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return 0;
        }

        return Convert.ToInt32(value);
    }

    public static double AsDouble(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return 0;
        }

        return Convert.ToDouble(value);
    }

    public static string AsString(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return null;
        }

        return Convert.ToString(value) ?? "";
    }

    public static bool AsBool(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return false;
        }

        return Convert.ToBoolean(value);
    }

    public static DateTime AsDateTime(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            // A missing value gives default(DateTime), which is DateTime.MinValue, so callers
            // cannot tell it apart from a stored minimum date.
            return default;
        }

        return Convert.ToDateTime(value);
    }

    public static long AsLong(this OracleParameter parameter)
    {
        var value = parameter?.Value;
        if (value == null || value is DBNull)
        {
            return 0;
        }

        return Convert.ToInt64(value);
    }
}
