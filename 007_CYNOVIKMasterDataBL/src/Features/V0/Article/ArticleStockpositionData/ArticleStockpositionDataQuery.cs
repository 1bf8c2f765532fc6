/*
 * MediatR request whose answer is a list of ArticleStockpositionDataDto, carrying an Id, article
 * and stock position to narrow that list.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleStockpositionData;

public class ArticleStockpositionDataQuery : IRequest<List<ArticleStockpositionDataDto>>
{
    #region Properties
    public string Id { get; set; }
    public string ArticleId { get; set; }
    public string StockpositionId { get; set; }
    #endregion
}
