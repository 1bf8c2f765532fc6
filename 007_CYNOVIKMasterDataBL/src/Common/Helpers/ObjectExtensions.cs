using System.Globalization;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Conversions of loosely typed values, as they come from requests, into the typed columns. A
/// value that cannot be converted gives null (or false), never an exception.
/// </summary>
public static class ObjectExtensions
{
    /// <summary>
    /// True when the list holds at least one item.
    /// </summary>
    public static bool NotNullOrEmpty<T>(this IEnumerable<T>? list)
    {
        return list != null && list.Any();
    }

    /// <summary>
    /// Numbers are converted; text is read with invariant rules ("1.5"). Anything else gives null.
    /// </summary>
    public static decimal? ToDecimal(this object? value)
    {
        switch (value)
        {
            case null:
                return null;
            case decimal decimalValue:
                return decimalValue;
            case string text:
                return decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out var parsed) ? parsed : null;
            case IConvertible convertible when value is not bool and not DateTime:
                try
                {
                    return convertible.ToDecimal(CultureInfo.InvariantCulture);
                }
                catch (Exception ex) when (ex is FormatException or InvalidCastException or OverflowException)
                {
                    return null;
                }
            default:
                return null;
        }
    }

    /// <summary>
    /// Dates are kept; text is read with invariant rules (ISO dates such as "2024-05-31"). Anything
    /// else gives null.
    /// </summary>
    public static DateTime? ToDateTime(this object? value)
    {
        return value switch
        {
            DateTime dateTime => dateTime,
            DateTimeOffset dateTimeOffset => dateTimeOffset.DateTime,
            string text when DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed) => parsed,
            _ => null
        };
    }

    /// <summary>
    /// True for "true" in any case and for "1"; everything else is false.
    /// </summary>
    public static bool Is4True(this string? value)
    {
        var text = value?.Trim();
        return string.Equals(text, bool.TrueString, StringComparison.OrdinalIgnoreCase) || text == "1";
    }
}
