/*
 * Scans every loaded assembly for classes marked with RadixConfigAttribute and turns each of their
 * public properties that also carries it into an OpenApiRadixConfig. The section falls back to the
 * class name. GetFieldspec maps each property's type to a fieldspec. Default values are read from
 * one instance built per class, when such an instance can be created.
 */
using System.Reflection;
using JalraRo.Api.Configuration.Attributes;
using JalraRo.Core.Base.Common;

namespace JalraRo.Api.Configuration;

/// <summary>
/// Finds the Radix settings of the loaded assemblies: the [RadixConfig] properties of classes
/// marked [RadixConfig(section)].
/// </summary>
internal static class RadixConfigDetector
{
    public static List<OpenApiRadixConfig> Find()
    {
        var configs = new List<OpenApiRadixConfig>();
        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type?[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // When some types of an assembly fail to load, the ones that loaded are still
                // scanned; failed entries are null, which is why the null-conditional call below
                // is needed.
                types = e.Types;
            }

            foreach (var configType in types)
            {
                var classAttribute = configType?.GetCustomAttribute<RadixConfigAttribute>();
                if (classAttribute == null)
                    continue;

                // Example: class MailConfig marked [RadixConfig] with a marked property Host gives
                // group "MailConfig" and configName "MailConfig:Host".
                var section = classAttribute.Section ?? configType.Name;
                object? instance = null;
                try
                {
                    // Any failure here, such as an abstract or static class or a constructor that
                    // throws, leaves instance null, so every property of the class gets a null
                    // defaultValue.
                    instance = Activator.CreateInstance(configType);
                }
                catch
                {
                    // no default values without a parameterless constructor
                }

                // Only public properties are returned here, so a marked non-public property is
                // never listed.
                foreach (var property in configType.GetProperties())
                {
                    if (property.GetCustomAttribute<RadixConfigAttribute>() == null)
                        continue;

                    var description = property.GetCustomAttribute<RadixConfigDescriptionAttribute>();
                    configs.Add(new OpenApiRadixConfig
                    {
                        name = property.Name,
                        configName = section + ":" + property.Name,
                        group = section,
                        type = new OpenApiRadixConfigType { fieldspec = GetFieldspec(property.PropertyType) },
                        defaultValue = instance != null ? property.GetValue(instance) : null,
                        descriptions = description == null
                            ? null
                            : new Dictionary<UserLanguage, string>
                            {
                                { UserLanguage.German, description.German },
                                { UserLanguage.Italian, description.Italian },
                                { UserLanguage.English, description.English }
                            }
                    });
                }
            }
        }

        return configs;
    }

    private static string GetFieldspec(Type type)
    {
        // Nullable value types are unwrapped first, so int? gives "integer" and bool? gives
        // "boolean"; types not listed, such as byte, enums or DateTime, fall through to "string".
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(bool))
            return "boolean";
        if (type == typeof(int) || type == typeof(long) || type == typeof(short))
            return "integer";
        if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
            return "number";
        return "string";
    }
}
