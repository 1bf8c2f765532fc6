/*
 * Data shape for one stockposition: its identifier, code, owning deposit, availability state and
 * whether packing lists skip it when proposing.
 */
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

namespace CYNOVIK.MasterData.BL.Features.Stockposition
{
    public class StockpositionDto
    {
        public string Id { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Null when the stockposition has no deposit row, as the quantity query projects it.
        /// </summary>
        public DepositDto Deposit { get; set; }

        /// <summary>
        /// The quantity query maps database Status 3 to Inactive and 2 to Blocked; every other
        /// value becomes Available.
        /// </summary>
        public StockpositionState State { get; set; }

        public bool NotProposedInPackinglists { get; set; }
    }
}
