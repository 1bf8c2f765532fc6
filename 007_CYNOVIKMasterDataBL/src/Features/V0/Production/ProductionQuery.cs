/*
 * MediatR request for one production, identified by Id, returning ProductionDto.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    public class ProductionQuery : IRequest<ProductionDto>
    {
        public string Id { get; set; }
    }
}
