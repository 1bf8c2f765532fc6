/*
 * Inherits every field of ProductionPartToMove and only adds the MediatR bool-request marker, so
 * it carries a single item.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Production;

public class ProductionpartMovePatchCommand : ProductionPartToMove, IRequest<bool>
{
}
