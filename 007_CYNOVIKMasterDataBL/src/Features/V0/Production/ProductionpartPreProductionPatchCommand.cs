/*
 * Pairs a pre-production ID with a production part ID as a MediatR request returning bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionpartPreProductionPatchCommand : IRequest<bool>
{

    public string PreProductionId { get; set; } = string.Empty;

    public string ProductionPartId { get; set; } = string.Empty;
}
