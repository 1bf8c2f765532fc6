/*
 * Field value kinds numbered from zero, so an unset value reads as Text.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Optionfield;

public enum OptionfieldType
{
    Text = 0,
    Number = 1,
    Date = 2,
    Boolean = 3,
}
