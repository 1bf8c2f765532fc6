/*
 * Text tagged with its language; both values are required.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class Description
    {
        public string Language { get; set; } = null!;
        public string Text { get; set; } = null!;
    }
}
