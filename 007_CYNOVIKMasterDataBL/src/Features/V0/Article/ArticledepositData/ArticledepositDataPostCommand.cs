/*
 * Adds article, deposit and storing position IDs to the inherited quantity fields for a post
 * request.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    public class ArticledepositDataPostCommand : ArticledepositDataBaseCommand
    {
        public string ArticleId { get; set; }
        public string DepositId { get; set; }
        public string StoringPositionId { get; set; }
    }
}
