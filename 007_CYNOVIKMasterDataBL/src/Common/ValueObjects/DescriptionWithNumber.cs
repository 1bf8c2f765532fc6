/*
 * Numbered text in one language, with optional HTML; Number defaults to 1.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class DescriptionWithNumber
    {
        public int Number { get; set; } = 1;
        public string Language { get; set; } = null!;
        public string Text { get; set; } = null!;
        public string? TextHtml { get; set; }
    }
}
