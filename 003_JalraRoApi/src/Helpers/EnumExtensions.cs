/*
 * Maps an enum value to its Description attribute text, falling back to the value's name. Results
 * are cached per type and value in a shared, thread-safe dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;

namespace JalraRo.Api.Helpers
{
    public static class EnumExtensions
    {
        private static readonly ConcurrentDictionary<string, string> DisplayNameCache = new();

        public static string DisplayName(this Enum value)
        {
            // The key looks like "Namespace.Color.Red". A value with no named field, such as 5 or
            // the flags combination "Red, Blue", finds no field and returns its ToString text.
            var key = $"{value.GetType().FullName}.{value}";

            return DisplayNameCache.GetOrAdd(key, x =>
            {
                var displayAttributes = value.GetType().GetTypeInfo().GetField(value.ToString())?.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
                if (displayAttributes == null || displayAttributes.Length == 0)
                    return value.ToString();

                return displayAttributes[0].Description;
            });
        }
    }
}
