/*
 * Identifies one article, serial number, quantity and target stock position within a production,
 * as a MediatR request returning bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionpartExtractionPatchCommand : IRequest<bool>
{

    public string ProductionId { get; set; } = string.Empty;
    public string ArticleId { get; set; } = string.Empty;
    public string SerialNumberId { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public string StockPositionIdTarget { get; set; } = string.Empty;

    /// <summary>
    /// Nullable, so omitting it yields null instead of zero.
    /// </summary>
    public int? OptionFieldNameNumber { get; set; }
}
