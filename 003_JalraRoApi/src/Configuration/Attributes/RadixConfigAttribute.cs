namespace JalraRo.Api.Configuration.Attributes;

/// <summary>
/// Marks a configuration class (with its section) and the properties of it that are Radix
/// settings.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
public class RadixConfigAttribute : Attribute
{
    public string? Section { get; }

    public RadixConfigAttribute(string? section = null)
    {
        Section = section;
    }
}
