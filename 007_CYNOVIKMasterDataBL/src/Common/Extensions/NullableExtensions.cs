namespace CYNOVIK.MasterData.BL.Common.Extensions;

/// <summary>
/// Checks on optional request values.
/// </summary>
public static class NullableExtensions
{
    /// <summary>
    /// True when the value is set and not the type's default, so a date sent as
    /// 0001-01-01 counts as not given.
    /// </summary>
    public static bool ImHasValue<T>(this T? value) where T : struct
    {
        return value.HasValue && !value.Value.Equals(default(T));
    }
}
