/*
 * Defines a MediatR request whose string and nullable-flag filters are answered with a list of
 * quantity rows, each pairing article, serial number, deposit and stock position records with
 * quantity figures.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.Rx.BL.Features.Serialnumber;

/// <summary>
/// Sending this through MediatR yields the list; the string filters default to null when the caller
/// does not set them.
/// </summary>
public class SerialnumberQuantitiesQuery : IRequest<List<SerialnumberquantityDto>>
{
    public string DepositId { get; set; }
    public string ArticleId { get; set; }
    public string SerialNumberId { get; set; }
    public string StockPositionId { get; set; }
    /// <summary>
    /// These flags are nullable, so each can stay unset as distinct from false.
    /// </summary>
    public bool? UseUserDepositFilter { get; set; }
    public bool? ConsiderPickedQuantity { get; set; }
    public bool? ReadQuantitiesForCalculationAvailability { get; set; }
}

public class SerialnumberquantityDto
{
    public ArticleDto Article { get; set; }
    public SerialnumberDto SerialNumber { get; set; }
    public DepositDto Deposit { get; set; }
    public StockpositionDto StockPosition { get; set; }
    public double Quantity { get; set; }
    public double QuantityOrdered { get; set; }
    public double QuantityCommissioned { get; set; }
    public double QuantityPurchasing { get; set; }
    public double QuantityFreeInputs { get; set; }
    /// <summary>
    /// Both dates are nullable, so a row may carry no date.
    /// </summary>
    public DateTime? EarliestPlannedEntrance { get; set; }
    public DateTime? LastWarehouseEntrance { get; set; }
}
