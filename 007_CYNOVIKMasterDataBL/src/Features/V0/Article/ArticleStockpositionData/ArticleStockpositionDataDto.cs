/*
 * Holds one article's stock-position record for a company and deposit, with decimal minimum and
 * maximum quantities for that storing position.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleStockpositionData;

public class ArticleStockpositionDataDto
{
    #region Properties
    public string Id { get; set; }
    public string CompanyId { get; set; }
    public string ArticleId { get; set; }
    public string DepositId { get; set; }
    public string StockpositionId { get; set; }
    public decimal MinQuantityStoringposition { get; set; }
    public decimal MaxQuantityStoringposition { get; set; }
    #endregion
}
