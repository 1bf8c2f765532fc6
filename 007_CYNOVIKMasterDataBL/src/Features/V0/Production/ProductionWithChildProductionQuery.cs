/*
 * MediatR request taking a production Id and expecting a list of ProductionListDto rows.
 */
using MediatR;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    public class ProductionWithChildProductionQuery : IRequest<List<ProductionListDto>>
    {
        public string Id { get; set; }
    }
}
