/*
 * Section, label and resolved value of one setting lookup.
 */
namespace CYNOVIK.System.BL.Features.RadixSetting;
public class RadixSettingDto
{
    public string? Section { get; set; }
    public string? Label { get; set; }
    public string? Value { get; set; }
}
