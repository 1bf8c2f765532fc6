/*
 * Derives a Core article detail request from ArticleQuery, so MediatR routes it to
 * CoreArticlesQueryHandler.
 */
using CYNOVIK.MasterData.BL.Features.V1.Article;

namespace CYNOVIK.Core.BL.Radix.Features.Article
{
    public class CoreArticleQuery : ArticleQuery
    {
        public CoreArticleQuery() { }
    }
}
