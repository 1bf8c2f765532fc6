/*
 * Holds one production part as a plain set of properties with no logic of its own. It nests
 * deposit, stock position, article and serial number records beside unit, time type and quantity
 * values, and lists of it are what ProductionpartQuery answers with.
 */
using JalraRo.BL.Base;
using JalraRo.BL.Radix;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Production;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    public class ProductionpartDto
    {
        #region public properties
        /// <summary>
        /// Only ProdId and Id are declared nullable, yet the other reference properties get no
        /// initial value here, so they remain null until assigned.
        /// </summary>
        public string? ProdId { get; set; }
        public string? Id { get; set; }
        public DepositDto Deposit { get; set; }
        public StockpositionDto Stockposition { get; set; }
        public ArticleDto Article { get; set; }
        public ArticleDto ArticleMaster { get; set; }
        public string UnitId_Article { get; set; }
        public string UnitId { get; set; }
        public string EmployeeTimeTypeId { get; set; }
        public string EmployeeTimeType { get; set; }
        public int Decimalplaces { get; set; }
        public SerialnumberDto Serialnumber { get; set; }
        public decimal QuantityFactor { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityTotal { get; set; }
        public decimal QuantityTransfered { get; set; }
        #endregion public properties
    }
}
