/*
 * Text of one article sheet in one language. It refers to its definition by a required id and an
 * optional code.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class Articlesheet
    {
        public string ArticlesheetsdefinitionId { get; set; } = null!;
        public string? ArticlesheetsdefinitionCode { get; set; }
        public string? Language { get; set; }
        public string? Text { get; set; }
    }
}
