/*
 * A MediatR request holding an id, an article id and a deposit id; its handler answers with a list
 * of ArticledepositDataDto.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticledepositData;

public class ArticledepositDataQuery : IRequest<List<ArticledepositDataDto>>
{
    public string Id { get; set; }
    public string ArticleId { get; set; }
    public string DepositId { get; set; }
}
