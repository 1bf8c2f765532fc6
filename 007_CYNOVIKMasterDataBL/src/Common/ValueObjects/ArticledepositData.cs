/*
 * Stock limits for an article at a deposit and at a storing position. All four limits default to
 * 0, and PackagingUnitQuantity defaults to 1.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class ArticledepositData
    {
        /// <summary>
        /// These two ids are public fields, not properties. They start out null, because null! only
        /// silences the nullability warning.
        /// </summary>
        public string DepositId = null!;
        public string StoringPositionId = null!;

        /// <summary>
        /// MinimalinventoryOnDeposit
        /// </summary>
        public decimal DepositMinimalInventory { get; set; } = 0M;
        /// <summary>
        /// MaximalinventoryOnDeposit
        /// </summary>
        public decimal DepositMaximalInventory { get; set; } = 0M;
        /// <summary>
        /// MinimalinventoryOnStockingPosition
        /// </summary>
        public decimal StoringPositionMinimalInventory { get; set; } = 0M;
        /// <summary>
        /// MaximalinventoryOnStockingPosition
        /// </summary>
        public decimal StoringPositionMaximalInventory { get; set; } = 0M;
        /// <summary>
        /// Umrechnungsfaktor Liefereinheiten in Größeneinheiten
        /// </summary>
        public decimal PackagingUnitQuantity { get; set; } = 1;
    }
}
