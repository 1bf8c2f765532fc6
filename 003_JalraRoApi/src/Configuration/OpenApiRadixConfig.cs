/*
 * Shapes filled by RadixConfigDetector, which sets the section as group, "section:property" as
 * configName, a fieldspec and, when available, a default value and German, Italian and English
 * descriptions; required stays false and fieldspecOptions stays null there.
 */
using JalraRo.Core.Base.Common;

namespace JalraRo.Api.Configuration;

/// <summary>
/// One Radix setting as published in the x-radix-config extension of the OpenAPI document.
/// </summary>
public class OpenApiRadixConfig
{
    public string name { get; set; }
    public string configName { get; set; }
    public string group { get; set; }
    public OpenApiRadixConfigType type { get; set; }
    public bool required { get; set; }
    public object? defaultValue { get; set; }
    public Dictionary<UserLanguage, string>? descriptions { get; set; }
}

public class OpenApiRadixConfigType
{
    public string fieldspec { get; set; }
    public OpenApiRadixConfigFieldspecOptions? fieldspecOptions { get; set; }
}

public class OpenApiRadixConfigFieldspecOptions
{
    public string type { get; set; }
    public int? length { get; set; }
    public int? decimals { get; set; }
}
