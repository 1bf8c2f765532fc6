/*
 * MediatR request carrying Id, ArticleId and Code_Alternate, answered with a list of
 * ArticleAlternateDto.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

public class ArticleAlternateQuery : IRequest<List<ArticleAlternateDto>>
{
    public string Id { get; set; }
    public string ArticleId { get; set; }
    public string Code_Alternate { get; set; }
}
