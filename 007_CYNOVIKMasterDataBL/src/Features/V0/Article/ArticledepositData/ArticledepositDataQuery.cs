/*
 * A MediatR request answered with a list of ArticledepositDataDto records; its three string
 * properties carry identifiers for the handler to use.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    public class ArticledepositDataQuery : IRequest<List<ArticledepositDataDto>>
    {
        public string Id { get; set; }
        public string ArticleId { get; set; }
        public string DepositId { get; set; }
    }
}
