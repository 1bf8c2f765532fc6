/*
 * Bundles an article, a serial number, a deposit and a stock position, plus an availability figure
 * held as a double, into one item view.
 */
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.Item
{
    public class ItemDto
    {
        public ArticleDto Article { get; set; }
        public SerialnumberDto Serialnumber { get; set; }    
        public double Availability { get; set; } 
        public DepositDto Deposit { get; set; }
        public StockpositionDto Stockposition { get; set; }

    }
}
