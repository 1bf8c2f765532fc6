/*
 * Defines a short production row and a detail row with article fields and state, plus a MediatR
 * request returning a list of detail rows.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    public class ProductionListDto
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string DocId { get; set; }

        public string Description { get; set; }
    }

    public class ProductionDetailListDto
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string ArticleCode { get; set; }

        public string ArticleDescription { get; set; }

        public ProductionState State { get; set; }
    }

    public class ProductionsQuery : IRequest<List<ProductionDetailListDto>>
    {
        /// <summary>
        /// Nullable, so the request can be sent with no state at all.
        /// </summary>
        public ProductionState? State { get; set; }
    }
}
