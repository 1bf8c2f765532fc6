/*
 * Defines the item shape for moving production parts and a MediatR request carrying a list of
 * those items, answered with a bool.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

/// <summary>
/// Serves both as the list item below and as the base class of ProductionpartMovePatchCommand.
/// </summary>
public class ProductionPartToMove
{
    public string ProductionIdTarget { get; set; } = string.Empty;

    public string StockaccountingId { get; set; } = string.Empty;

    public string StockId { get; set; } = string.Empty;

    public string SerialnumberId { get; set; } = string.Empty;

    public decimal Quantity { get; set; }
}

public class ProductionpartsMovePatchCommand : IRequest<bool>
{
    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    public List<ProductionPartToMove> PartsToMove { get; set; } = [];
}
