/*
 * Bundles an article with its serial number, deposit and stock position DTOs, plus an availability
 * figure held as a double, so they travel as one object.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.V0.Item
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
