/*
 * Holds just a production ID as a MediatR request returning bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionPrintPostCommand : IRequest<bool>
{
    public string ProductionId { get; set; } = string.Empty;
}
