/*
 * Carries one inventory accounting entry as a plain data object. It holds the entry's dates and
 * quantity, and its related article, deposit, stock position, measurement unit and serial number
 * as nested DTOs.
 */
using System;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.Inventory
{
    public class InventoryaccountingDto
    {
        public string Id { get; set; }

        public DateTime Inventorydate { get; set; }
        /// <summary>
        /// Unlike Inventorydate, Createdate is nullable, so an entry can have no creation date.
        /// </summary>
        public DateTime? Createdate { get; set; }

        public ArticleDto Article { get; set; }

        public DepositDto Deposit { get; set; }

        public StockpositionDto Stockposition { get; set; }

        public MeasurementUnitDto MeasurementUnit { get; set; }

        public SerialnumberDto Serialnumber { get; set; }

        /// <summary>
        /// Quantity is a double, so it can hold fractional amounts.
        /// </summary>
        public double Quantity { get; set; }

        public string StockpositionText { get; set; }
    }
}
