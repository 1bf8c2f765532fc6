/*
 * Unlike the other production commands here, this MediatR request is answered with a
 * ProductionpartDto, not a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionpartPostCommand : IRequest<ProductionpartDto>
{
    public string ProductionId { get; set; } = string.Empty;
    public string StockpositionId { get; set; } = string.Empty;
    public string EmployeeTimeTypeId { get; set; } = string.Empty;
    public string ArticleId { get; set; } = string.Empty;
    public double Quantity { get; set; }
    /// <summary>
    /// This and the next flag are nullable, so unset stays distinct from false.
    /// </summary>
    public bool? IsCreateOutgoing { get; set; }
    public bool? IsCheckAvailability { get; set; }
}
