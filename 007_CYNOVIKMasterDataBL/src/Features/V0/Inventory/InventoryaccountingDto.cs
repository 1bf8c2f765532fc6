/*
 * Carries one inventory accounting record: an inventory date, an optional creation date, a
 * quantity and the related article, deposit, stock position, measurement unit and serial number as
 * nested DTOs.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using System;

namespace  CYNOVIK.MasterData.BL.Features.V0.Inventory
{
    public class InventoryaccountingDto
    {
		public string Id { get; set; }
		/// <summary>
		/// Non-nullable, so if it is never set it reads as DateTime.MinValue instead of null,
		/// unlike Createdate.
		/// </summary>
		public DateTime Inventorydate { get; set; }
		public DateTime? Createdate { get; set; }		
		public ArticleDto Article { get; set; }
		public DepositDto Deposit { get; set; }
		public StockpositionDto Stockposition { get; set; }
		public MeasurementUnitDto MeasurementUnit { get; set; }
		public SerialnumberDto Serialnumber { get; set; }
		public double Quantity { get; set; }
		public string StockpositionText { get; set; }
    }

}
