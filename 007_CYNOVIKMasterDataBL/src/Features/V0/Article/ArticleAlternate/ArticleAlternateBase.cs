/*
 * Holds the nullable alternate-article fields that the post and patch commands inherit.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

public class ArticleAlternateBase
{
    public bool? IsSparePart { get; set; }
    public string? ArticleId_Alternate { get; set; }
    public int? Sequence { get; set; }
}
