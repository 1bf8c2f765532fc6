/*
 * Holds one article's settings for a deposit: the deposit and stock position as nested objects,
 * plus quantity limits and a packaging unit.
 */
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    public class ArticledepositDataDto
    {
        public string Id { get; set; }
        public string CompanyId { get; set; }
        public string ArticleId { get; set; }
        public DepositDto Deposit { get; set; }
        public StockpositionDto Stockposition { get; set; }
        /// <summary>
        /// There are two min/max pairs, one for the deposit and one for the storing position;
        /// nothing here checks that min does not exceed max.
        /// </summary>
        public decimal MinQuantityDeposit { get; set; }
        public decimal MaxQuantityDeposit { get; set; }
        public decimal MinQuantityStoringposition { get; set; }
        public decimal MaxQuantityStoringposition { get; set; }
        public decimal PackagingUnit { get; set; }
    }
}
