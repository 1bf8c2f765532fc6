/*
 * Value kinds an option field can take: text, number, date or boolean.
 */
namespace CYNOVIK.MasterData.BL.Features.Optionfield
{
    public enum OptionfieldType
    {
        Text,
        Number,
        Date,
        Boolean
    }
}
