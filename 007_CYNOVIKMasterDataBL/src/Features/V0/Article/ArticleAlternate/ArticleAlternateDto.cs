/*
 * Links an article to an alternate article, with the alternate's code, a spare-part flag and an
 * optional sequence.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

public class ArticleAlternateDto
{
    public string Id { get; set; }
    public string ArticleId { get; set; }
    public string ArticleId_Alternate { get; set; }
    public string Code_Alternate { get; set; }
    public bool IsSparePart { get; set; }
    public int? Sequence { get; set; }
}
