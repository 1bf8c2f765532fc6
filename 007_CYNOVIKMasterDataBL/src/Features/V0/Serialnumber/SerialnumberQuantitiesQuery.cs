using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    #region res

    /// <summary>
    /// One stock quantity for a combination of article, serial number, deposit and stock position.
    /// </summary>
    public class SerialnumberquantityDto
    {
        /// <summary>
        /// Infos to article.
        /// </summary>
        public ArticleDto Article { get; set; }

        /// <summary>
        /// Infos to serialnumber.
        /// </summary>
        public SerialnumberDto Serialnumber { get; set; }

        /// <summary>
        /// Infos to deposit.
        /// </summary>
        public DepositDto Deposit { get; set; }

        /// <summary>
        /// Infos to stock.
        /// </summary>
        public StockpositionDto StockPosition { get; set; }

        /// <summary>
        /// Quantity of posted article at database in storage unit.
        /// </summary>
        public double Quantity { get; set; }
    }

    #endregion res

    #region query

    /// <summary>
    /// Each id set narrows the search; null flags are left to the handler of this request, which is
    /// where their meaning is fixed.
    /// </summary>
    public class SerialnumberQuantitiesQuery : IRequest<List<SerialnumberQuantityValuesDto>>
    {
        /// <summary>
        /// Search value for deposit.
        /// </summary>
        public string DepositId { get; set; }

        /// <summary>
        /// Search value for article.
        /// </summary>
        public string ArticleId { get; set; }

        /// <summary>
        /// Search value for serialnumber.
        /// </summary>
        public string SerialNumberId { get; set; }

        /// <summary>
        /// Search value for stock position.
        /// </summary>
        public string StockPositionId { get; set; }

        /// <summary>
        /// Search value for use filter from user for deposit.
        /// </summary>
        public bool? UseUserDepositFilter { get; set; }

        /// <summary>
        /// calculated picked quantities from voucher positions with warehouse movement.
        /// </summary>
        public bool? ConsiderPickedQuantity { get; set; }

        /// <summary>
        /// Filter for available quantities calculation.
        /// </summary>
        public bool? ReadQuantitiesForCalculationAvailability { get; set; }
    }
    #endregion query
}
