/*
 * Language-tagged text value; both Language and Value are required.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class Text
    {
        public string Language { get; set; } = null!;
        public string Value { get; set; } = null!;
    }
}
