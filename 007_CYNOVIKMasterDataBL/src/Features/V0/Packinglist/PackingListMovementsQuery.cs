/*
 * A MediatR request with optional filter values, declared to answer with a list of packing-list
 * movement rows, and the row type itself. Each row holds ids, quantities in several units,
 * conversion factors and nested article, deposit, stock position, collo and serial-number data.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist
{
    public class PackinglistmovementDto
    {
        public string Id { get; set; }
        public string PackinglistId { get; set; }
        public string PackinglistmovementpartId { get; set; }
        public string OrderId { get; set; }
        public string OrdermovementId { get; set; }
        public int Position { get; set; }
        public string Sortkey { get; set; }
        public ArticleDto Article { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// These two quantities are nullable decimals, unlike the double quantities below, so "no
        /// value" can be told apart from zero.
        /// </summary>
        public decimal? QuantityDeposit { get; set; }
        public decimal? QuantityStoringposition { get; set; }
        public string UnitIdMovement { get; set; }
        public string UnitId { get; set; }
        public string UnitCode { get; set; }
        public string UnitIdSales { get; set; }
        public string UnitCodeSales { get; set; }
        public double Quantity { get; set; }
        public double QuantitySales { get; set; }
        public double QuantityPicked { get; set; }
        public double QuantityPickedSales { get; set; }
        public double ConversionMasterUnit { get; set; }
        public double ConversionSalesUnit { get; set; }
        public double ConversionColloUnit { get; set; }
        public int State { get; set; }
        public DepositDto Deposit { get; set; }
        public StockpositionDto Stockposition { get; set; }
        /// <summary>
        /// Not initialised here, so this stays null unless the producer assigns a list.
        /// </summary>
        public List<CollonumberDto> Collonumbers { get; set; }
        public List<SerialnumberquantityDto>? OrderSerialnumberquantities { get; set; }
    }

    /// <summary>
    /// Sending this through MediatR yields a List of PackinglistmovementDto.
    /// </summary>
    public class PackingListMovementsQuery : IRequest<List<PackinglistmovementDto>>
    {
        /// <summary>
        /// Every filter is nullable, so an unset value (null) is distinct from an explicit false.
        /// </summary>
        public string? PackingListId { get; set; }     
        public bool? OnlyMovementsWithQuantity { get; set; }
        public bool? OnlyMovementsWithStockManagedArticle { get; set; }
        public bool? IsCheckDifferences { get; set; }
        public bool? CheckDifferencesIsOverCommissioningValid { get; set; }
        /// <summary>
        /// The empty constructor leaves every filter property null.
        /// </summary>
        public PackingListMovementsQuery()
            {
        }

        
    }
}
