/*
 * Carries one production record as a plain property bag with no logic of its own. It nests
 * deposit, stock position, customer, article and serial-number DTOs, and keeps two deposit and
 * stock-position pairs side by side. It is the single result type of ProductionQuery.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    public class ProductionDto
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string DocId { get; set; }

        public string StuId { get; set; }

        public DepositDto Deposit { get; set; }

        public StockpositionDto Stockposition { get; set; }

        public decimal Quantity { get; set; }

        public decimal QuantityBooked { get; set; }

        public decimal QuantityOpen { get; set; }

        public string UnitId { get; set; }

        public string UnitCode { get; set; }

        public string ProdstuId { get; set; }

        public ProductionState State { get; set; }

        public CustomerDto Customer { get; set; }

        public ArticleDto Article { get; set; }

        /// <summary>
        /// This is a second deposit and stock position, held apart from Deposit and Stockposition,
        /// and nothing here ties the two pairs together.
        /// </summary>
        public DepositDto DepositOutgoing { get; set; }

        public StockpositionDto StockpositionOutgoing { get; set; }

        public string OrdermovementId { get; set; }

        public string Order { get; set; }

        public string StocktemplateIdTransfer { get; set; }

        public string StocktemplateIdDefective { get; set; }

        public string StocktemplateIdIncoming { get; set; }

        public string StocktemplateIdOutgoing { get; set; }

        public string AdditionalDescription { get; set; }

        /// <summary>
        /// The list has no initializer, so it is null until a caller assigns it and should be read
        /// with a null check.
        /// </summary>
        public List<SerialnumberquantityDto> OrderSerialnumberquantities { get; set; }
    }
}
