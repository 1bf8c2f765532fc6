/*
 * Holds stock figures for one serial number as plain settable properties: the article, serial
 * number, deposit and stock position it refers to, five nullable quantities and two nullable
 * dates, with no logic of its own.
 */
using System;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber;

public class SerialnumberQuantityValuesDto
{
    public ArticleDto Article { get; set; }
    public SerialnumberDto SerialNumber { get; set; }
    public DepositDto Deposit { get; set; }
    public StockpositionDto StockPosition { get; set; }
    /// <summary>
    /// Each quantity is a nullable double, so an absent figure stays null and is distinct from
    /// zero.
    /// </summary>
    public double? Quantity { get; set; }
    public double? QuantityOrdered { get; set; }
    public double? QuantityCommissioned { get; set; }
    public double? QuantityPurchasing { get; set; }
    public double? QuantityFreeInputs { get; set; }
    public DateTime? EarliestPlannedEntrance { get; set; }
    public DateTime? LastWarehouseEntrance { get; set; }
}
