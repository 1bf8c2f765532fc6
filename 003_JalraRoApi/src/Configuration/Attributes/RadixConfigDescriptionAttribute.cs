namespace JalraRo.Api.Configuration.Attributes;

/// <summary>
/// Description of a Radix setting in German, Italian and English.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class RadixConfigDescriptionAttribute : Attribute
{
    public string German { get; }
    public string Italian { get; }
    public string English { get; }

    public RadixConfigDescriptionAttribute(string german, string italian, string english)
    {
        German = german;
        Italian = italian;
        English = english;
    }
}
