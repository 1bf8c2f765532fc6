/*
 * Carries a production ID, an optional completion flag and a list of quantity and serial-number
 * pairs as a MediatR request answered with a bool.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionIncomingCommand : IRequest<bool>
{
    public string ProductionId { get; set; } = string.Empty;
    /// <summary>
    /// Nullable, so an unset value stays distinct from false.
    /// </summary>
    public bool? CompleteProductionOrder { get; set; }
    public List<ProductionIncomingQuantity> Quantities { get; set; } = [];
}

public class ProductionIncomingQuantity
{
    public double Quantity { get; set; }
    public string Serialnumber { get; set; } = string.Empty;
}
