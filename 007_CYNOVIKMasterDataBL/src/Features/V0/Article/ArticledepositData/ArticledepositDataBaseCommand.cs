/*
 * Holds optional minimum and maximum quantities for deposit and storing position, plus packaging
 * unit, inherited by the post, patch and put commands.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    public class ArticledepositDataBaseCommand : IRequest<string>
    {
        public decimal? MinQuantityDeposit { get; set; }
        public decimal? MaxQuantityDeposit { get; set; }
        public decimal? MinQuantityStoringposition { get; set; }
        public decimal? MaxQuantityStoringposition { get; set; }
        public decimal? PackagingUnit { get; set; }
    }
}
