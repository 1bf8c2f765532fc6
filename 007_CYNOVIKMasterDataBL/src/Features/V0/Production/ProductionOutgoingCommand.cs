/*
 * Bundles flags and a list of per-part quantities into one MediatR request answered with a bool.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionOutgoingCommand : IRequest<bool>
{
    public string ProductionId { get; set; } = string.Empty;
    public bool IsDefectiveMaterial { get; set; }
    public bool IsTransfer { get; set; }
    /// <summary>
    /// Nullable, so leaving it out gives null rather than zero.
    /// </summary>
    public int? OptionFieldNameNumber { get; set; }

    /// <summary>
    /// Starts empty rather than null, so it can be enumerated even when no items are sent.
    /// </summary>
    public List<ProductionOutgoingQuantity> Quantities { get; set; } = [];
}

public class ProductionOutgoingQuantity
{
    public string ProductionpartId { get; set; } = string.Empty;
    public string StoringpositionId { get; set; } = string.Empty;
    public string ArticleId { get; set; } = string.Empty;
    public string SerialnumberId { get; set; } = string.Empty;
    /// <summary>
    /// Decimal here, unlike the double quantities in the incoming command.
    /// </summary>
    public decimal Quantity { get; set; }
}
